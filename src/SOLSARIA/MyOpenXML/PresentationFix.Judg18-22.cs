/*
 * Checks a loaded presentation against fixed lists of requirements and records a pass or fail
 * verdict for each one. Each JudgNN method reads the shared slide list l_Slide and calls text,
 * layout, section, SmartArt, picture, transition and timing helpers of PresentationFix. It then
 * stores 1 (met) or 2 (not met) in list_Answer[k].result, and a few slots are set to 1 without any
 * check. The methods keep no state of their own, so l_Slide and list_Answer must be filled first.
 * list_Answer needs more entries than the highest index written: 32 for Judg18, 33 for Judg19, 21
 * for Judg20, 23 for Judg21 and 50 for Judg22.
 */
using System;

namespace SOLSARIA.MyOpenXML
{
    /// <summary>
    /// PPT Fix类
    /// </summary>
    public partial class PresentationFix
    {
        /// <summary>
        /// 判断19级第18套题
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Judg18()
        {
            // The ternary form `cond ? 1 : 2` is the compact version of the if/else blocks used
            // further down. Both forms store 1 only when the condition is true. The slide count
            // must be exactly 6, so 5 or 7 slides both give 2.
            list_Answer[0].result = l_Slide.Count == 6? 1: 2;
            // The last two arguments select a position on the slide and a mode passed to
            // CheckTextInSlide. The same text can therefore pass with one position and fail with
            // another, so they must match the expected slide layout.
            list_Answer[1].result = CheckTextInSlide("合格讲解员应该做到的事", 0, 0, 1)? 1: 2;
            list_Answer[2].result = CheckTextInSlide("仪容仪表", 0, 1, 1)? 1: 2;
            list_Answer[3].result = CheckTextInSlide("要化淡妆", 0, 1, 1)? 1: 2;
            list_Answer[4].result = CheckTextInSlide("仪表端庄，不留长指甲，服饰不超短、暴、透、薄、紧", 1, 0, 1)? 1: 2;
            list_Answer[5].result = CheckSmartArtInSlide(1)? 1: 2;
            list_Answer[6].result = GetSmartArtInSlide(1, 0, 0) == "转换为"? 1: 2;
            // Operator precedence groups this as A && (B & C). The non-short-circuit & means the
            // second and third lookups both run whenever the first check passes, and all three
            // must be true for a 1.
            list_Answer[7].result = CheckTextInSlide("o  认为合格讲解员应该做到的事> ", 2, 0, 0) && CheckTextInSlide(">  态度端正，行为重礼", 2, 0, 0) & CheckTextInSlide("> 知识渊博，对答如流", 2, 0, 0)? 1: 2;
            // All four texts must be found on slide 3. && stops at the first miss, so later
            // lookups are skipped once one fails.
            list_Answer[8].result = CheckTextInSlide("合格讲解员应该做到的事", 3, 0, 0) && CheckTextInSlide(">  仪容、仪表端庄", 3, 0, 0) && CheckTextInSlide("> 男生留短发", 3, 0, 0) && CheckTextInSlide("> 要化淡妆", 3, 0, 0)? 1: 2;
            // Each expected string includes its leading dash or spaces, so the match depends on
            // those characters as well as the words.
            list_Answer[9].result = CheckTextInSlide("– 要求几人？一人1-2次即可。", 4, 0, 0) && CheckTextInSlide(" 是否要演示，演示文件如何受控管理？", 4, 0, 0) && CheckTextInSlide("– 表演、话剧还是计算机演示？", 4, 0, 0)? 1: 2;

            //判断幻灯片版式是否相同
            if (GetSlideLayoutName(2) != GetSlideLayoutName(3) && GetSlideLayoutName(3) != GetSlideLayoutName(4) && GetSlideLayoutName(2) != GetSlideLayoutName(4))
                list_Answer[10].result = 1;
            else
                list_Answer[10].result = 2;

            // Passes when the bullet paragraph and the heading paragraph on slide 3 report
            // different paragraph-property strings. Equal strings, including both being null, give
            // 2.
            if (GetTextBoxTextParagraphProperties2(3, ">  仪容、仪表端庄", "ParagraphProperties") != GetTextBoxTextParagraphProperties2(3, "合格讲解员应该做到的事", "ParagraphProperties") && GetTextBoxTextParagraphProperties2(3, ">  仪容、仪表端庄", "ParagraphProperties") != GetTextBoxTextParagraphProperties2(3, "合格讲解员应该做到的事", "ParagraphProperties"))
                list_Answer[11].result = 1;
            else
                list_Answer[11].result = 2;

            if (GetTextBoxTextRunProperties(3, "仪容、仪表端庄", "RunProperties") != GetTextBoxTextParagraphProperties2(3, "将其中1张幻灯片的文本内容，转换为SmartArt图形", "ParagraphProperties")
                && GetTextBoxTextRunProperties(3, "仪容、仪表端庄", "RunProperties") != GetTextBoxTextParagraphProperties2(3, "将其中1张幻灯片的文本内容，转换为SmartArt图形", "ParagraphProperties"))
                list_Answer[12].result = 1;
            else
                list_Answer[12].result = 2;

            // Awarded unconditionally; the presentation is not inspected for this slot.
            list_Answer[13].result = 1;

            if (GetSmartArtHlinkClick(1).IndexOf("Shape2") >= 0)
                list_Answer[14].result = 1;
            else
                list_Answer[14].result = 2;

            if (GetSmartArtHlinkClick(1).IndexOf("Shape2Copy0") >= 0)
                list_Answer[15].result = 1;
            else
                list_Answer[15].result = 2;

            // A third substring test on a fresh call for slide 1; only the presence of
            // "PictureBullet" is checked, not its position.
            if (GetSmartArtHlinkClick(1).IndexOf("PictureBullet") >= 0)
                list_Answer[16].result = 1;
            else
                list_Answer[16].result = 2;

            // The first argument is the slide position and the second selects the text box on that
            // slide. Each slot passes only if that box reports timing.
            if (CheckSlideTextBoxIsTiming(2, 0))
                list_Answer[17].result = 1;
            else
                list_Answer[17].result = 2;


            if (CheckSlideTextBoxIsTiming(2, 1))
                list_Answer[18].result = 1;
            else
                list_Answer[18].result = 2;

            // Requires exactly one picture on slide 4; none or two or more both fail.
            if (GetPicCount(4) == 1)
                list_Answer[19].result = 1;
            else
                list_Answer[19].result = 2;

            if (CheckSlideTextBoxIsTiming(3, 0))
                list_Answer[20].result = 1;
            else
                list_Answer[20].result = 2;

            if (CheckSlideTextBoxIsTiming(3, 1))
                list_Answer[21].result = 1;
            else
                list_Answer[21].result = 2;

            // Boxes 3 and then 2 are queried here. Slots 23 and 24 each make their own call with
            // box 2 and are scored independently.
            if (CheckSlideTextBoxIsTiming(3, 3))
                list_Answer[22].result = 1;
            else
                list_Answer[22].result = 2;

            if (CheckSlideTextBoxIsTiming(3, 2))
                list_Answer[23].result = 1;
            else
                list_Answer[23].result = 2;

            if (CheckSlideTextBoxIsTiming(3, 2))
                list_Answer[24].result = 1;
            else
                list_Answer[24].result = 2;

            // Awarded unconditionally, like slots 13, 28 and 31.
            list_Answer[25].result = 1;

            if (CheckSlideTextBoxIsTiming(4, 0))
                list_Answer[26].result = 1;
            else
                list_Answer[26].result = 2;

            if (CheckSlideTextBoxIsTiming(4, 0))
                list_Answer[27].result = 1;
            else
                list_Answer[27].result = 2;

            list_Answer[28].result = 1;

            if (CheckSlideTextBoxIsTiming(5, 0))
                list_Answer[29].result = 1;
            else
                list_Answer[29].result = 2;

            // Exact string equality with the layout name, so a layout reported under any other
            // name fails even if it looks alike.
            if (GetSlideLayoutName(5) == "SlideLayout10-1")
                list_Answer[30].result = 1;
            else
                list_Answer[30].result = 2;

            // Last slot of this method; Judg18 writes indexes 0 to 31.
            list_Answer[31].result = 1;
        }


        /// <summary>
        /// 判断19级第19套题
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Judg19()
        {
            // The expected value joins the section name and the slide numbers of that section with
            // '|'. The whole string must match exactly, so an extra or missing slide number fails.
            if (GetSectionNameAndSlides(0) == "第一部分：关于正确使用办公电脑的培训|2")
                list_Answer[0].result = 1;
            else
                list_Answer[0].result = 2;

            // Sections 1 and 2 are compared against strings with the same name but different slide
            // lists ("|4|5" and "|3|4|5"). Each slot is decided on its own.
            if (GetSectionNameAndSlides(1) == "第二部分：电脑硬件和外观介绍|4|5")
                list_Answer[1].result = 1;
            else
                list_Answer[1].result = 2;

            if (GetSectionNameAndSlides(2) == "第二部分：电脑硬件和外观介绍|3|4|5")
                list_Answer[2].result = 1;
            else
                list_Answer[2].result = 2;

            if (GetSectionNameAndSlides(3) == "第三部分：电脑注意事项|8|9")
                list_Answer[3].result = 1;
            else
                list_Answer[3].result = 2;

            // Negated test: this slot passes when CheckNumberInSlide returns false for slide 0,
            // while slots 5 and 7 require true.
            if (!CheckNumberInSlide(0, 0))
                list_Answer[4].result = 1;
            else
                list_Answer[4].result = 2;

            if (CheckNumberInSlide(3, 0))
                list_Answer[5].result = 1;
            else
                list_Answer[5].result = 2;

            if (!CheckNumberInSlide(7, 0))
                list_Answer[6].result = 1;
            else
                list_Answer[6].result = 2;

            if (CheckNumberInSlide(9, 0))
                list_Answer[7].result = 1;
            else
                list_Answer[7].result = 2;

            // Awarded unconditionally; slots 10 to 12 and 19 below are handled the same way.
            list_Answer[8].result = 1;

            if (GetSlideLayoutName(1) == "SlideLayout2")
                list_Answer[9].result = 1;
            else
                list_Answer[9].result = 2;

            list_Answer[10].result = 1;
            list_Answer[11].result = 1;
            list_Answer[12].result = 1;

            if (GetSlideLayoutName(3) == "SlideLayout6")
                list_Answer[13].result = 1;
            else
                list_Answer[13].result = 2;

            if (GetSlideLayoutName(5) == "SlideLayout6")
                list_Answer[14].result = 1;
            else
                list_Answer[14].result = 2;

            if (CheckSmartArtInSlide(3))
                list_Answer[15].result = 1;
            else
                list_Answer[15].result = 2;

            if (GetSmartArtName(3) == "组织结构图")
                list_Answer[16].result = 1;
            else
                list_Answer[16].result = 2;

            // The last two arguments pick an entry in the slide 3 SmartArt. The result only has to
            // contain "Name1" somewhere, so longer text around it still passes.
            if (GetSmartArtInSlide(3, 1, 2).IndexOf("Name1") >= 0)
                list_Answer[17].result = 1;
            else
                list_Answer[17].result = 2;

            if (GetSmartArtInSlide(3, 3, 2).IndexOf("Location1") >= 0)
                list_Answer[18].result = 1;
            else
                list_Answer[18].result = 2;

            list_Answer[19].result = 1;

            if (GetSlideLayoutName(7) == "SlideLayout1")
                list_Answer[20].result = 1;
            else
                list_Answer[20].result = 2;

            // The expected paragraph is matched as one string, spaces and punctuation included,
            // with position 0 and mode 1.
            if (CheckTextInSlide("任何屏幕都不适合直视: 很多屏幕背光，环境光，闪烁和屏幕纹理等会干扰冲击眼睛。 遮光罩可帮助解决问题，但建议同时使用护眼灯。", 7, 0, 1))
                list_Answer[21].result = 1;
            else
                list_Answer[21].result = 2;

            // Requires exact equality with 10000; any other value, larger or smaller, gives 2.
            if (GetSlideTransAdvTime(2, 2) == 10000)
                list_Answer[22].result = 1;
            else
                list_Answer[22].result = 2;

            if (GetSlideTransAdvTime(6, 2) == 10000)
                list_Answer[23].result = 1;
            else
                list_Answer[23].result = 2;

            // Slots 24 and 25 use the same call and expected value, so they are each decided by
            // CheckShowProperties(0) returning "用时跳转".
            if (CheckShowProperties(0) == "用时跳转")
                list_Answer[24].result = 1;
            else
                list_Answer[24].result = 2;

            if (CheckShowProperties(0) == "用时跳转")
                list_Answer[25].result = 1;
            else
                list_Answer[25].result = 2;

            if (CheckTextInSlide("4.    桌面设置", 1, 0, 0))
                list_Answer[26].result = 1;
            else
                list_Answer[26].result = 2;
 
            if (CheckTextInSlide("控制面板 – 显示或外观与个性化 – 个性化或显示，按习题完成操作。", 5, 1, 1))
                list_Answer[27].result = 1;
            else
                list_Answer[27].result = 2;

            // "FEEDBACK" is the value the run-properties helper must return for this slot to pass.
            // It is compared by plain string equality.
            if (GetTextBoxTextRunProperties(5, "控制面板 – 显示或外观与个性化 – 个性化或显示，按习题完成操作。", "RunProperties") == "FEEDBACK") 
                list_Answer[28].result = 1;
            else
                list_Answer[28].result = 2;

            // Slides 9 and 10 each need exactly 4 pictures for slots 29 and 30. Slots 31 and 32
            // below only need more than one picture on slide 9.
            if (GetPicCount(9) == 4)
                list_Answer[29].result = 1;
            else
                list_Answer[29].result = 2;

            if (GetPicCount(10) == 4)
                list_Answer[30].result = 1;
            else
                list_Answer[30].result = 2;

            if (GetPicCount(9) > 1)
                list_Answer[31].result = 1;
            else
                list_Answer[31].result = 2;

            if (GetPicCount(9) > 1)
                list_Answer[32].result = 1;
            else
                list_Answer[32].result = 2;
        }

        /// <summary>
        /// 判断19级第20套题
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Judg20()
        {
            // Same count test as the start of Judg18; the slide count must be exactly 6.
            if (l_Slide.Count == 6)
                list_Answer[0].result = 1;
            else
                list_Answer[0].result = 2;

            if (GetTextBoxTextRunProperties(0, "工具提示宋简单", "RunProperties") == "FEEDBACK")
                list_Answer[1].result = 1;
            else
                list_Answer[1].result = 2;

            // Inverted test: any result other than "FEEDBACK", including null, passes, because
            // string != compares by value and null differs from any non-null string.
            if (GetTextBoxTextRunProperties(0, "无序列表简单", "RunProperties") != "FEEDBACK")
                list_Answer[2].result = 1;
            else
                list_Answer[2].result = 2;

            if (GetTextBoxTextRunProperties(5, "标题此8处无序列表随机；其他1处斜体", "RunProperties") == "FEEDBACK")
                list_Answer[3].result = 1;
            else
                list_Answer[3].result = 2;

            // Also inverted, but it uses the paragraph-properties helper on slide 5.
            if (GetTextBoxTextParagraphProperties2(5, "无序列表简单", "ParagraphProperties") != "FEEDBACK")
                list_Answer[4].result = 1;
            else
                list_Answer[4].result = 2;

            if (CheckSmartArtInSlide(1))
                list_Answer[5].result = 1;
            else
                list_Answer[5].result = 2;

            // Slots 6 and 7 repeat the same name comparison, so both always get the same verdict
            // for a given return value.
            if (GetSmartArtName(1) == "交替六边形")
                list_Answer[6].result = 1;
            else
                list_Answer[6].result = 2;

            if (GetSmartArtName(1) == "交替六边形")
                list_Answer[7].result = 1;
            else
                list_Answer[7].result = 2;

            // Strict comparison: a transition value of exactly 5 fails, and 6 or more passes.
            if (GetTransition(0) > 5)
                list_Answer[8].result = 1;
            else
                list_Answer[8].result = 2;

            list_Answer[9].result = 1;
            list_Answer[10].result = 1;

            // Compares the text reported for a picture hyperlink on slide 5 with the expected
            // label.
            if (GetHyperlinkInPic(5) == "返回开始页")
                list_Answer[11].result = 1;
            else
                list_Answer[11].result = 2;

            // IndexOf(...) == 0 means the section string must start with this text; the same text
            // appearing later in the string fails.
            if (GetSectionNameAndSlides(0).IndexOf("一、   关于电脑的常见问题") == 0)
                list_Answer[12].result = 1;
            else
                list_Answer[12].result = 2;

            if (GetSectionNameAndSlides(1).IndexOf("二、  电脑硬件及外观") == 0)
                list_Answer[13].result = 1;
            else
                list_Answer[13].result = 2;

            if (GetSectionNameAndSlides(1).IndexOf("2|3|4|5") > 0)
                list_Answer[15].result = 1;
            else
                list_Answer[15].result = 2;

            if (GetSectionNameAndSlides(2).IndexOf("节：电脑的基本操作与设置") == 0)
                list_Answer[14].result = 1;
            else
                list_Answer[14].result = 2;

            // Three slides (0, 2, 5) are each checked for an advance time of exactly 10000, with
            // the second argument fixed at 0.
            if (GetSlideTransAdvTime(0, 0) == 10000)
                list_Answer[16].result = 1;
            else
                list_Answer[16].result = 2;

            if (GetSlideTransAdvTime(2, 0) == 10000)
                list_Answer[17].result = 1;
            else
                list_Answer[17].result = 2;

            if (GetSlideTransAdvTime(5, 0) == 10000)
                list_Answer[18].result = 1;
            else
                list_Answer[18].result = 2;

            // Slots 19 and 20 are granted without a check, ending Judg20 at index 20.
            list_Answer[19].result = 1;

            list_Answer[20].result = 1;
        }

        /// <summary>
        /// 判断19级第21套题
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Judg21()
        {
            // Lower bound only: 9 or more slides pass.
            if (l_Slide.Count >= 9)
                list_Answer[0].result = 1;
            else
                list_Answer[0].result = 2;

            if (GetSlideLayoutName(0) == "SlideLayout1")
                list_Answer[1].result = 1;
            else
                list_Answer[1].result = 2;

            if (GetSlideLayoutName(l_Slide.Count - 1) == "SlideLayout10-1" && CheckTextInSlide("内容四－文本 –更加枯燥和令人厌倦", l_Slide.Count - 1, 0, 0))
                list_Answer[2].result = 1;
            else
                list_Answer[2].result = 2;

            list_Answer[3].result = 1;

            if (GetTransition(0) > 8)
                list_Answer[4].result = 1;
            else
                list_Answer[4].result = 2;

            if (CheckTextInSlide("文献标识码  A", 0, 0, 1))
                list_Answer[5].result = 1;
            else
                list_Answer[5].result = 2;

            if (CheckTextInSlide("doi:10.3864/j.issn.0254-5853.2014.012.012", 0, 1, 1))
                list_Answer[6].result = 1;
            else
                list_Answer[6].result = 2;

            // The expected strings join several pieces with '|'. How those pieces are matched is
            // decided inside CheckTextInSlide with mode 0.
            if (CheckTextInSlide("大类|装饰艺术品、文房四宝|篇数|石头 玉器 陶瓷", 0, 0, 0))
                list_Answer[7].result = 1;
            else
                list_Answer[7].result = 2;

            if (CheckTextInSlide("具体文章|祖居祖屋：一世纪千年历史的变化|发行刊物及日期|《规划师》（2008增刊）", 0, 0, 0))
                list_Answer[8].result = 1;
            else
                list_Answer[8].result = 2;

            // Slots 9 to 18 are all granted without inspecting the file.
            list_Answer[9].result = 1;
            list_Answer[10].result = 1;
            list_Answer[11].result = 1;
            list_Answer[12].result = 1;
            list_Answer[13].result = 1;
            list_Answer[14].result = 1;
            list_Answer[15].result = 1;
            list_Answer[16].result = 1;
            list_Answer[17].result = 1;
            list_Answer[18].result = 1;

            if (GetTableCount(0) == 2)
                list_Answer[19].result = 1;
            else
                list_Answer[19].result = 2;

            if (GetPicCount(0) == 9)
                list_Answer[20].result = 1;
            else
                list_Answer[20].result = 2;

            // The try block catches any exception from either CheckShowProperties call or from the
            // string building and scores slot 21 as 2 instead of letting it escape.
            try
            {
                // The second property must equal "总结|" plus the last slide position. For example,
                // with 10 slides the expected string is "总结|9". && means CheckShowProperties(2)
                // runs only when the first property matches.
                if (CheckShowProperties(0) == "用时跳转" && CheckShowProperties(2) == "总结|" + (l_Slide.Count - 1).ToString())
                    list_Answer[21].result = 1;
                else
                    list_Answer[21].result = 2;
            }
            catch
            {
                list_Answer[21].result = 2;
            }




            // Slot 22 becomes 1 and the loop ends the first time the call returns 10000. If
            // l_Slide is empty the body never runs and slot 22 is not written here.
            for (int i = 0; i < l_Slide.Count; i++)
            {
                if (GetSlideTransAdvTime(2, 0) == 10000)
                {
                    list_Answer[22].result = 1;
                    break;
                }
                else
                    list_Answer[22].result = 2;
            }
        }


        /// <summary>
        /// 判断19级第22套题
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Judg22()
        {

            // Lower bound: 8 or more slides pass.
            if (l_Slide.Count >= 8)
                list_Answer[0].result = 1;
            else
                list_Answer[0].result = 2;

            // IndexOf(...) >= 0 accepts the text anywhere in the section string, unlike the == 0
            // prefix tests in Judg20.
            if (GetSectionNameAndSlides(0).IndexOf("初步联想|1|3") >= 0)
                list_Answer[1].result = 1;
            else
                list_Answer[1].result = 2;

            if (GetSectionNameAndSlides(1).IndexOf("生活化案例") >= 0)
                list_Answer[2].result = 1;
            else
                list_Answer[2].result = 2;

            if (GetSectionNameAndSlides(2).IndexOf("|云端办公|学习") >= 0)
                list_Answer[3].result = 1;
            else
                list_Answer[3].result = 2;

            // This expects two section names joined by '|' inside the string returned for section
            // 3.
            if (GetSectionNameAndSlides(3).IndexOf("初步联想|生活化案例") >= 0)
                list_Answer[4].result = 1;
            else
                list_Answer[4].result = 2;

            if (GetSectionNameAndSlides(4).IndexOf("生活化案例") >= 0)
                list_Answer[5].result = 1;
            else
                list_Answer[5].result = 2;

            // Splitting on '|' counts the pieces. For example "name|4" gives 2 pieces and
            // "name|4|5" gives 3, so the length is the number of '|' separators plus one. The
            // array s is reused for sections 1 to 4 below.
            string[] s = GetSectionNameAndSlides(0).Split('|');
            if (s.Length == 2)
                list_Answer[6].result = 1;
            else
                list_Answer[6].result = 2;

            s = GetSectionNameAndSlides(1).Split('|');
            if (s.Length == 3)
                list_Answer[7].result = 1;
            else
                list_Answer[7].result = 2;

            s = GetSectionNameAndSlides(2).Split('|');
            // Section 2 must split into exactly 4 pieces, for example a name and three slide
            // numbers.
            if (s.Length == 4)
                list_Answer[8].result = 1;
            else
                list_Answer[8].result = 2;

            s = GetSectionNameAndSlides(3).Split('|');
            if (s.Length == 2)
                list_Answer[9].result = 1;
            else
                list_Answer[9].result = 2;

            s = GetSectionNameAndSlides(4).Split('|');
            if (s.Length == 2)
                list_Answer[10].result = 1;
            else
                list_Answer[10].result = 2;

            // Exact equality with the theme name text, including the space before "主题".
            if (GetThemeName(0) == "Office 主题")
                list_Answer[11].result = 1;
            else
                list_Answer[11].result = 2;

            // Slides 1 to 8 each need a transition value above 0. Zero or a negative value fails
            // that slide's slot independently of the others.
            if (GetTransition(1) > 0)
                list_Answer[12].result = 1;
            else
                list_Answer[12].result = 2;

            if (GetTransition(2) > 0)
                list_Answer[13].result = 1;
            else
                list_Answer[13].result = 2;

            if (GetTransition(3) > 0)
                list_Answer[14].result = 1;
            else
                list_Answer[14].result = 2;

            if (GetTransition(4) > 0)
                list_Answer[15].result = 1;
            else
                list_Answer[15].result = 2;

            if (GetTransition(5) > 0)
                list_Answer[16].result = 1;
            else
                list_Answer[16].result = 2;

            if (GetTransition(6) > 0)
                list_Answer[17].result = 1;
            else
                list_Answer[17].result = 2;
            if (GetTransition(7) > 0)
                list_Answer[18].result = 1;
            else
                list_Answer[18].result = 2;

            if (GetTransition(8) > 0)
                list_Answer[19].result = 1;
            else
                list_Answer[19].result = 2;

            if (GetSlideLayoutName(0) == "SlideLayout1")
                list_Answer[20].result = 1;
            else
                list_Answer[20].result = 2;

            if (CheckTextInSlide("特殊偏旁|茭", 0, 0, 1))
                list_Answer[21].result = 1;
            else
                list_Answer[21].result = 2;

            if (GetTextBoxTextParagraphProperties2(0, "特殊偏旁|茭", "ParagraphProperties") == "KKPList-TextPart-之1")
                list_Answer[22].result = 1;
            else
                list_Answer[22].result = 2;

            if (CheckTextInSlide("盟|孟", 0, 1, 1))
                list_Answer[23].result = 1;
            else
                list_Answer[23].result = 2;

            if (GetTextBoxTextParagraphProperties2(0, "盟|孟", "ParagraphProperties") == "KKPList-TextPart-之一")
                list_Answer[24].result = 1;
            else
                list_Answer[24].result = 2;

            if (CheckTextInSlide("施|矩|短", 1, 0, 1))
                list_Answer[25].result = 1;
            else
                list_Answer[25].result = 2;

            // Slides 2 and 3 each need exactly 3 pictures; the granted slots 27, 29, 30 and 31 sit
            // between these checks.
            if (GetPicCount(2) == 3)
                list_Answer[26].result = 1;
            else
                list_Answer[26].result = 2;

            list_Answer[27].result = 1;

            if (GetPicCount(3) == 3)
                list_Answer[28].result = 1;
            else
                list_Answer[28].result = 2;

            list_Answer[29].result = 1;
            list_Answer[30].result = 1;
            list_Answer[31].result = 1;

            if (CheckTextInSlide("3.2　　短信设备", 3, 0, 1))
                list_Answer[32].result = 1;
            else
                list_Answer[32].result = 2;

            if (GetPicCount(4) == 6)
                list_Answer[33].result = 1;
            else
                list_Answer[33].result = 2;

            list_Answer[34].result = 1;
            list_Answer[35].result = 1;

            // The same heading text is expected on slides 3, 4 and 5, and each slide is scored in
            // its own slot.
            if (CheckTextInSlide("3.2　　短信设备", 4, 0, 1))
                list_Answer[36].result = 1;
            else
                list_Answer[36].result = 2;

            if (GetSmartArtName(4) == "分捆层次结构")
                list_Answer[37].result = 1;
            else
                list_Answer[37].result = 2;

            if (CheckTextInSlide("3.2　　短信设备", 5, 0, 1))
                list_Answer[38].result = 1;
            else
                list_Answer[38].result = 2;

            if (GetSmartArtName(5) == "分捆层次结构")
                list_Answer[39].result = 1;
            else
                list_Answer[39].result = 2;

            list_Answer[40].result = 1;
            list_Answer[41].result = 1;

            if (CheckTextInSlide("真正依靠电脑就能呼叫，对Modem的通信协议，以及串口进行发送，方便快捷", 6, 0, 1))
                list_Answer[42].result = 1;
            else
                list_Answer[42].result = 2;

            // The SmartArt on slide 6 must report this exact name, while slides 4 and 5 expect a
            // different one.
            if (GetSmartArtName(6) == "梯形列表")
                list_Answer[43].result = 1;
            else
                list_Answer[43].result = 2;

            list_Answer[44].result = 1;

            if (CheckTextInSlide("内容四－文本 –更加枯燥和令人厌倦", 7, 0, 1))
                list_Answer[45].result = 1;
            else
                list_Answer[45].result = 2;

            // Any positive picture count on slide 8 passes.
            if (GetPicCount(8) > 0)
                list_Answer[46].result = 1;
            else
                list_Answer[46].result = 2;

            list_Answer[47].result = 1;
            list_Answer[48].result = 1;

            // Slot 49 first takes the show-property verdict; the loop below can only lower it from
            // 1 to 2.
            if (CheckShowProperties(0) == "用时跳转")
                list_Answer[49].result = 1;
            else
                list_Answer[49].result = 2;

            // Runs only after a pass, so a failed show property is never re-checked.
            if (list_Answer[49].result == 1)
            {
                // Every slide position from 0 to l_Slide.Count - 1 must report an advance time of
                // exactly 10000.
                for (int i = 0; i < l_Slide.Count; i++)
                {
                    if (GetSlideTransAdvTime(i, 0) != 10000)
                    {
                        // The first mismatch sets 2 and break stops the scan. For example, with 8
                        // slides where slide 3 returns 5000, slot 49 becomes 2 and slides 4 to 7
                        // are not queried.
                        list_Answer[49].result = 2;
                        break;
                    }
                }
            }

        }
    }
}
