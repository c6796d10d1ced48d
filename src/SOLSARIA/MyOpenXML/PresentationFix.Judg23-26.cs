/*
 * Grades a loaded presentation by writing a pass/fail code into each slot of the shared
 * list_Answer list: 1 when a check on the slides holds and 2 when it does not. Each Judg method
 * fills its slots by fixed index. It calls helpers from the rest of this partial class, which read
 * layouts, sections, pictures, animations, SmartArt, tables, transitions and text. Their results
 * are compared against strings fetched from LookupStrings.StringTable by numeric id. l_Slide and
 * list_Answer must already be filled before any Judg method runs, and list_Answer needs at least
 * 28, 19, 47 and 34 entries for Judg23 to Judg26.
 */
using Ionic.Zip;
using System;
using System.Linq;
using System.Windows.Forms;

namespace SOLSARIA.MyOpenXML
{
    public partial class PresentationFix
    {
        /// <summary>
        /// 插入幻灯片
        /// </summary>
        public static void Judg23()
        {
            //幻灯片总数
            list_Answer[0].result = (l_Slide.Count >= 13) ? 1 : 2;

            // The section text only has to contain the looked-up string somewhere. IndexOf returns
            // -1 when it is absent, so any position from 0 up counts as a pass.
            list_Answer[1].result = (GetSectionNameAndSlides(0).IndexOf(LookupStrings.StringTable.Get(16582)) >= 0) ? 1 : 2;

            list_Answer[2].result = (GetSectionNameAndSlides(1).IndexOf(LookupStrings.StringTable.Get(16600)) >= 0) ? 1 : 2;

            list_Answer[3].result = (GetSectionNameAndSlides(2).IndexOf(LookupStrings.StringTable.Get(16616)) >= 0) ? 1 : 2;

            // The section string is split on '|', which gives one more piece than there are
            // separators. A length of 5 therefore means exactly four '|' characters, for example
            // "a|b|c|d|e".
            string[] array = GetSectionNameAndSlides(0).Split('|');
            list_Answer[4].result = (array.Length == 5) ? 1 : 2;

            array = GetSectionNameAndSlides(1).Split('|');
            list_Answer[5].result = (array.Length == 5) ? 1 : 2;

            array = GetSectionNameAndSlides(2).Split('|');
            // Section 2 must split into six pieces, meaning five separators, while sections 0 and
            // 1 need five.
            list_Answer[6].result = (array.Length == 6) ? 1 : 2;

            list_Answer[7].result = (GetSlideLayoutName(0) == LookupStrings.StringTable.Get(9702)) ? 1 : 2;

            //第二张幻灯片插入图片1个
            list_Answer[8].result = (GetPicCount(1) >= 1) ? 1 : 2;

            // This call and the next differ only in their second argument, so two separate items
            // on slide index 0 are each checked for timing.
            list_Answer[9].result = (CheckSlideTextBoxIsTiming(0, 0)) ? 1 : 2;

            list_Answer[10].result = (CheckSlideTextBoxIsTiming(0, 1)) ? 1 : 2;

            list_Answer[11].result = (CheckSlidePictureIsTiming(0, 0)) ? 1 : 2;

            // Entry 12 is set to 1 with no check, so it passes whatever the file holds.
            list_Answer[12].result = 1;

            list_Answer[13].result = (GetSlideLayoutName(2) == LookupStrings.StringTable.Get(9796)) ? 1 : 2;

            //第3张幻灯片插入OLE嵌入对象。
            list_Answer[14].result = (CkeckOleInSlide(2, LookupStrings.StringTable.Get(16636))) ? 1 : 2;

            //第4张幻灯片插入SmartArt图形。
            list_Answer[15].result = (CheckSmartArtInSlide(3)) ? 1 : 2;

            list_Answer[16].result = (GetSmartArtName(3) == LookupStrings.StringTable.Get(16664)) ? 1 : 2;

            // Entry 17 passes unconditionally, like entry 12.
            list_Answer[17].result = 1;

            list_Answer[18].result = (CheckSlideTextBoxIsTiming(3, 0)) ? 1 : 2;

            // The hyperlink lookup is wrapped so that an exception records a fail for entry 19 and
            // lets the remaining entries still be graded.
            try
            {
                list_Answer[19].result = (GetSmartArtHlinkClick(3)).IndexOf(LookupStrings.StringTable.Get(16792)) >= 0 ? 1 : 2;
            }
            catch
            {
                list_Answer[19].result = 2;
            }
            // The same looked-up text is tested on slide indices 8, 9 and 10, each with trailing
            // arguments 0, 0. Each slide gets its own entry.
            list_Answer[20].result = (CheckTextInSlide(LookupStrings.StringTable.Get(16822), 8, 0, 0)) ? 1 : 2;

            list_Answer[21].result = (CheckTextInSlide(LookupStrings.StringTable.Get(16822), 9, 0, 0)) ? 1 : 2;

            list_Answer[22].result = (CheckTextInSlide(LookupStrings.StringTable.Get(16822), 10, 0, 0)) ? 1 : 2;

            list_Answer[23].result = (CheckTextInSlide(LookupStrings.StringTable.Get(16844), 8, 0, 0)) ? 1 : 2;

            list_Answer[24].result = (CheckTextInSlide(LookupStrings.StringTable.Get(16874), 9, 0, 0)) ? 1 : 2;

            list_Answer[25].result = (CheckTextInSlide(LookupStrings.StringTable.Get(16906), 10, 0, 0)) ? 1 : 2;

            list_Answer[26].result = (CheckTextInSlide(LookupStrings.StringTable.Get(16924), 9, 0, 0)) ? 1 : 2;

            // Entry 27 starts as a pass, and only the loop below can turn it into a fail.
            list_Answer[27].result = 1;

            // Indices 1 through 12 are visited, and index 0 is skipped. The first index where
            // either numbered item fails sets 2 and stops the loop, so if index 5 fails, indices 6
            // to 12 are never checked.
            for (int index = 1; index < 13; index++)
            {
                if (!(CheckNumberInSlide(index, 0)) || !(CheckNumberInSlide(index, 1)))
                {
                    list_Answer[27].result = 2;
                    break;
                }
            }
        }

        /// <summary>
        /// 插入版权页+插入OOXML中的图表和动画
        /// </summary>
        public static void Judg24()
        {
            //共计7张幻灯片
            list_Answer[0].result = (l_Slide.Count == 7) ? 1 : 2;

            // The count found through the relationship id must be exactly 1, unlike the at-least
            // checks done with GetPicCount.
            list_Answer[1].result = (GetPicCountByRid(2) == 1) ? 1 : 2;

            list_Answer[2].result = (CheckSmartArtInSlide(1)) ? 1 : 2;

            list_Answer[3].result = (GetSmartArtName(1) == LookupStrings.StringTable.Get(16958)) ? 1 : 2;

            // Contains is a substring test on whatever text the effect helper returns, so other
            // effects may appear alongside the expected one.
            list_Answer[4].result = (GetanimEffectInSlide(1).Contains(LookupStrings.StringTable.Get(17074))) ? 1 : 2;

            list_Answer[5].result = 1;

            list_Answer[6].result = (GetChartFilePro(4, 0) == LookupStrings.StringTable.Get(12120)) ? 1 : 2;

            list_Answer[7].result = (GetChartFilePro(4, 1).Contains(LookupStrings.StringTable.Get(17090))) ? 1 : 2;

            list_Answer[8].result = (GetanimEffectInSlide(4).Contains(LookupStrings.StringTable.Get(17102))) ? 1 : 2;

            // These three checks share the same property key and expected value, and vary only the
            // slide index and the text being looked for.
            list_Answer[9].result = (GetTextBoxTextRunProperties(2, LookupStrings.StringTable.Get(17124), LookupStrings.StringTable.Get(14796)) == LookupStrings.StringTable.Get(15764)) ? 1 : 2;
            list_Answer[10].result = (GetTextBoxTextRunProperties(5, LookupStrings.StringTable.Get(17144), LookupStrings.StringTable.Get(14796)) == LookupStrings.StringTable.Get(15764)) ? 1 : 2;
            list_Answer[11].result = (GetTextBoxTextRunProperties(6, LookupStrings.StringTable.Get(17162), LookupStrings.StringTable.Get(14796)) == LookupStrings.StringTable.Get(15764)) ? 1 : 2;

            // The comparison is strict, so a value of 3 fails and 4 passes.
            list_Answer[12].result = (GetTransition(0) > 3) ? 1 : 2;
            list_Answer[13].result = (GetaudioFileName(0).Contains(LookupStrings.StringTable.Get(17184))) ? 1 : 2;

            list_Answer[14].result = (GetAudioRepeatCount(0) == LookupStrings.StringTable.Get(9762)) ? 1 : 2;

            // The advance time must equal 10000 exactly. Slide indices 0, 2 and 4 are each checked
            // the same way.
            list_Answer[15].result = (GetSlideTransAdvTime(0, 0) == 10000) ? 1 : 2;

            list_Answer[16].result = (GetSlideTransAdvTime(2, 0) == 10000) ? 1 : 2;

            list_Answer[17].result = (GetSlideTransAdvTime(4, 0) == 10000) ? 1 : 2;

            list_Answer[18].result = (CheckShowProperties(3) == LookupStrings.StringTable.Get(14038)) ? 1 : 2;

        }

        /// <summary>
        /// 节与版式
        /// </summary>
        public static void Judg25()
        {
            // Slide indices 0 to 7 are each compared to an expected layout name. Several of them
            // share the same expected string id.
            list_Answer[0].result = (GetSlideLayoutName(0) == LookupStrings.StringTable.Get(9702)) ? 1 : 2;

            list_Answer[1].result = (GetSlideLayoutName(1) == LookupStrings.StringTable.Get(10804)) ? 1 : 2;

            list_Answer[2].result = (GetSlideLayoutName(2) == LookupStrings.StringTable.Get(10804)) ? 1 : 2;

            list_Answer[3].result = (GetSlideLayoutName(3) == LookupStrings.StringTable.Get(9796)) ? 1 : 2;

            list_Answer[4].result = (GetSlideLayoutName(4) == LookupStrings.StringTable.Get(10804)) ? 1 : 2;

            list_Answer[5].result = (GetSlideLayoutName(5) == LookupStrings.StringTable.Get(10804)) ? 1 : 2;

            list_Answer[6].result = (GetSlideLayoutName(6) == LookupStrings.StringTable.Get(9786)) ? 1 : 2;
            list_Answer[7].result = (GetSlideLayoutName(7) == LookupStrings.StringTable.Get(9808)) ? 1 : 2;
            list_Answer[8].result = (GetTextBoxTextRunProperties(0, LookupStrings.StringTable.Get(17214), LookupStrings.StringTable.Get(14796)) == LookupStrings.StringTable.Get(17222)) ? 1 : 2;
            list_Answer[9].result = (GetTextBoxTextRunProperties(1, LookupStrings.StringTable.Get(14448), LookupStrings.StringTable.Get(14796)) == LookupStrings.StringTable.Get(17222)) ? 1 : 2;
            list_Answer[10].result = (GetTableCellText(2, 1, 0) == LookupStrings.StringTable.Get(17230)) ? 1 : 2;
            list_Answer[11].result = (GetTextBoxTextRunProperties(3, LookupStrings.StringTable.Get(17242), LookupStrings.StringTable.Get(14796)) == LookupStrings.StringTable.Get(17222)) ? 1 : 2;
            list_Answer[12].result = (GetTextBoxTextRunProperties(4, LookupStrings.StringTable.Get(17268), LookupStrings.StringTable.Get(14796)) == LookupStrings.StringTable.Get(17222)) ? 1 : 2;
            list_Answer[13].result = (GetTextBoxTextRunProperties(5, LookupStrings.StringTable.Get(17280), LookupStrings.StringTable.Get(14796)) == LookupStrings.StringTable.Get(17222)) ? 1 : 2;
            list_Answer[14].result = (GetTextBoxTextRunProperties(6, LookupStrings.StringTable.Get(17292), LookupStrings.StringTable.Get(14796)) == LookupStrings.StringTable.Get(17222)) ? 1 : 2;
            list_Answer[15].result = (GetTextBoxTextRunProperties(7, LookupStrings.StringTable.Get(17298), LookupStrings.StringTable.Get(14796)) == LookupStrings.StringTable.Get(17222)) ? 1 : 2;
            list_Answer[16].result = (GetThemeName(1).IndexOf(LookupStrings.StringTable.Get(17304)) >= 0) ? 1 : 2;
            list_Answer[17].result = (GetThemeName(5).IndexOf(LookupStrings.StringTable.Get(17304)) >= 0) ? 1 : 2;
            list_Answer[18].result = (GetPicCount(1) == 1) ? 1 : 2;
            list_Answer[19].result = (GetSmartArtName(1) == LookupStrings.StringTable.Get(17316)) ? 1 : 2;
            // Entries 19, 20 and 26 evaluate the identical expression, so they always receive the
            // same result.
            list_Answer[20].result = (GetSmartArtName(1) == LookupStrings.StringTable.Get(17316)) ? 1 : 2;

            // 插入表格
            list_Answer[21].result = (CheckTableInSlide(2)) ? 1 : 2;
            // Entry 22 repeats entry 21's table check, so the two always agree.
            list_Answer[22].result = (CheckTableInSlide(2)) ? 1 : 2;
            // This call and the next differ only in their last argument, so alignment is checked
            // for two separate items in the same table position.
            list_Answer[23].result = (GetTableCellAlign(2, 1, 1, 0) == LookupStrings.StringTable.Get(17450)) ? 1 : 2;
            list_Answer[24].result = (GetTableCellAlign(2, 1, 1, 1) == LookupStrings.StringTable.Get(17460)) ? 1 : 2;
            list_Answer[25].result = (GetPicCount(4) == 1) ? 1 : 2;
            list_Answer[26].result = (GetSmartArtName(1) == LookupStrings.StringTable.Get(17316)) ? 1 : 2;
            // The item-character text returned for slide index 4 must contain the expected marker.
            // Entry 28 applies the same test to slide index 5.
            list_Answer[27].result = (CheckTextHasItemChar(4, LookupStrings.StringTable.Get(17474)).Contains(LookupStrings.StringTable.Get(17486))) ? 1 : 2;
            list_Answer[28].result = (CheckTextHasItemChar(5, LookupStrings.StringTable.Get(17496)).Contains(LookupStrings.StringTable.Get(17486))) ? 1 : 2;
            list_Answer[29].result = (GetPicCount(5) >= 2) ? 1 : 2;
            list_Answer[30].result = (GetanimEffectInSlide(4).Contains(LookupStrings.StringTable.Get(17508))) ? 1 : 2;
            list_Answer[31].result = (GetanimEffectInSlide(4).Contains(LookupStrings.StringTable.Get(17102))) ? 1 : 2;
            list_Answer[32].result = (CheckSlideHaveShape(4, LookupStrings.StringTable.Get(17532))) ? 1 : 2;
            list_Answer[33].result = (CheckTextInSlide(LookupStrings.StringTable.Get(17550), 4, 0, 0)) ? 1 : 2;
            list_Answer[34].result = (GetanimEffectInSlide(4).Contains(LookupStrings.StringTable.Get(17102))) ? 1 : 2;
            list_Answer[35].result = (CheckSlideShapeln(4, LookupStrings.StringTable.Get(17550)).Contains(LookupStrings.StringTable.Get(17560))) ? 1 : 2;
            list_Answer[36].result = (GetPicCount(5) == 2) ? 1 : 2;
            list_Answer[37].result = (CheckSlidePicAlign(5).Contains(LookupStrings.StringTable.Get(17572))) ? 1 : 2;
            list_Answer[38].result = (GetPicCount(7) == 4) ? 1 : 2;
            // Entry 39 defaults to fail and becomes a pass only when the loop below finds a
            // qualifying piece.
            list_Answer[39].result = 2;
            // 从CheckSlidePicAlign(6)获取结果文本
            string result = CheckSlidePicAlign(6);
            // 分割结果文本
            foreach (string item in result.Split(new string[] { LookupStrings.StringTable.Get(14364) }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Each piece must contain at least one comma, because array[1], the second
                // comma-separated field, is read.
                string[] array = item.Split(',');
                // The whole result, not just the current piece, is split on that second field with
                // empty pieces dropped. For instance, three occurrences of the field value with
                // text before, between and after them yield four pieces, which passes.
                if (result.Split(new string[] { array[1] }, StringSplitOptions.RemoveEmptyEntries).Length == 4)
                {
                    list_Answer[39].result = 1;
                    break;
                }
            }
            // A substring test on the rotation text returned for slide index 6.
            list_Answer[40].result = (CheckSlidePicRot(6).Contains(LookupStrings.StringTable.Get(17582))) ? 1 : 2;
            list_Answer[41].result = (GetPicCountByRid(8) == 1) ? 1 : 2;
            // Unlike most CheckTextInSlide calls here, the last argument is 2 rather than 0.
            list_Answer[42].result = (CheckTextInSlide(LookupStrings.StringTable.Get(17604), 7, 0, 2)) ? 1 : 2;

            // The paragraph property is read for the same text on slide index 7. The expected
            // value uses the same string id as entry 23's alignment check.
            list_Answer[43].result = (GetTextBoxTextParagraphProperties(7, LookupStrings.StringTable.Get(17604), LookupStrings.StringTable.Get(12310)) == LookupStrings.StringTable.Get(17450)) ? 1 : 2;

            list_Answer[44].result = (GetSlideTransEffect(7, 0).Contains(LookupStrings.StringTable.Get(17620))) ? 1 : 2;
            // Here the advance time for slide index 4 must be 5000, whereas Judg24 expects 10000
            // for the same index.
            list_Answer[45].result = (GetSlideTransAdvTime(4, 0) == 5000) ? 1 : 2;
            list_Answer[46].result = (CheckNumberInSlide(7, 0)) ? 1 : 2;
        }

        /// <summary>
        /// 幻灯片链接
        /// </summary>
        public static void Judg26()
        {
            // Both texts must be found on slide index 2. Because && short-circuits, the second
            // lookup is skipped when the first fails.
            list_Answer[0].result = ((CheckTextInSlide(LookupStrings.StringTable.Get(17644), 2, 0, 0)) && (CheckTextInSlide(LookupStrings.StringTable.Get(17656), 2, 0, 0))) ? 1 : 2;
            // The second text is checked through CheckTextInSlide2, which takes only the text and
            // the slide index.
            list_Answer[1].result = ((CheckTextInSlide(LookupStrings.StringTable.Get(17704), 5, 0, 0)) && (CheckTextInSlide2(LookupStrings.StringTable.Get(17716), 5))) ? 1 : 2;
            list_Answer[2].result = ((CheckTextInSlide(LookupStrings.StringTable.Get(17768), 8, 0, 0)) && (CheckTextInSlide(LookupStrings.StringTable.Get(17784), 8, 0, 0))) ? 1 : 2;
            list_Answer[3].result = (GetSlideLayoutName(0) == LookupStrings.StringTable.Get(9702)) ? 1 : 2;
            list_Answer[4].result = (GetPicCount(1) > 0) ? 1 : 2;
            // The animation count on slide index 0 must be exactly 3, so 2 or 4 both fail.
            list_Answer[5].result = (GetAnimationsCount(0) == 3) ? 1 : 2;
            list_Answer[6].result = (GetAnimationsIndex(1) == LookupStrings.StringTable.Get(17820)) ? 1 : 2;
            list_Answer[7].result = (GetSlideLayoutName(1) == LookupStrings.StringTable.Get(9796)) ? 1 : 2;
            list_Answer[8].result = (GetSmartArtName2(1, 1) == LookupStrings.StringTable.Get(12384)) ? 1 : 2;
            list_Answer[9].result = (GetSmartArtName2(1, 2) == LookupStrings.StringTable.Get(17842)) ? 1 : 2;
            list_Answer[10].result = (GetSmartArtInSlide2(1, 1, 2, LookupStrings.StringTable.Get(17958))) ? 1 : 2;
            list_Answer[11].result = (GetSmartArtInSlide2(1, 2, 2, LookupStrings.StringTable.Get(17978))) ? 1 : 2;
            try
            {
                // The expected link is a looked-up prefix joined to the file name of l_Slide[3].
                // Any exception from the lookup or the indexing lands in the catch and records 2.
                list_Answer[12].result = (GetSmartArtHlinkClick(1)).IndexOf(LookupStrings.StringTable.Get(9928) + l_Slide[3].slide.fileName) >= 0 ? 1 : 2;
            }
            catch
            {
                list_Answer[12].result = 2;
            }
            try
            {
                // Here the target is l_Slide[24], which needs at least 25 slides. Otherwise the
                // indexing throws and entry 13 fails through the catch.
                list_Answer[13].result = (GetSmartArtHlinkClick2(1)).IndexOf(LookupStrings.StringTable.Get(9928) + l_Slide[24].slide.fileName) >= 0 ? 1 : 2;
            }
            catch
            {
                list_Answer[13].result = 2;
            }
            list_Answer[14].result = (GetTextBoxHyperlink(2, LookupStrings.StringTable.Get(17994))) == LookupStrings.StringTable.Get(18042) ? 1 : 2;
            list_Answer[15].result = (GetTextBoxTextRunProperties(2, LookupStrings.StringTable.Get(18092), LookupStrings.StringTable.Get(18108))) == LookupStrings.StringTable.Get(18192) ? 1 : 2;
            // Both items on slide index 2 must pass the timing check for entry 16 to pass.
            list_Answer[16].result = (CheckSlideTextBoxIsTiming(2, 0) && CheckSlideTextBoxIsTiming(2, 1)) ? 1 : 2;
            list_Answer[17].result = (GetaudioFileName(2).Contains(LookupStrings.StringTable.Get(18208))) ? 1 : 2;
            list_Answer[18].result = (GetSlideLayoutName(5) == LookupStrings.StringTable.Get(10804)) ? 1 : 2;
            // Any result other than the empty string passes. By C# string comparison, that
            // includes a null return.
            list_Answer[19].result = (GetTableCellText(5, 6, 1) != "") ? 1 : 2;
            list_Answer[20].result = (CheckSlideTextBoxIsTiming(5, 0)) ? 1 : 2;
            list_Answer[21].result = (GetSlideLayoutName(10) == LookupStrings.StringTable.Get(12664)) ? 1 : 2;
            list_Answer[22].result = (GetPicCount(11) > 0) ? 1 : 2;
            list_Answer[23].result = (GetSlideMaster(1).Contains(LookupStrings.StringTable.Get(18232))) ? 1 : 2;
            // Entries 24 and 25 test different slide indices and different second arguments,
            // unlike Judg23's loop, which tests arguments 0 and 1 on each slide.
            list_Answer[24].result = (CheckNumberInSlide(13, 0)) ? 1 : 2;
            list_Answer[25].result = (CheckNumberInSlide(6, 1)) ? 1 : 2;
            // Each section string must equal the expected text exactly. This is stricter than the
            // substring and separator-count tests in Judg23.
            list_Answer[26].result = (GetSectionNameAndSlides(0)) == LookupStrings.StringTable.Get(18246) ? 1 : 2;
            list_Answer[27].result = (GetSectionNameAndSlides(1)) == LookupStrings.StringTable.Get(18374) ? 1 : 2;
            list_Answer[28].result = (GetSectionNameAndSlides(2)) == LookupStrings.StringTable.Get(18724) ? 1 : 2;
            list_Answer[29].result = (GetSectionNameAndSlides(3)) == LookupStrings.StringTable.Get(19016) ? 1 : 2;
            list_Answer[30].result = (GetSectionNameAndSlides(4)) == LookupStrings.StringTable.Get(19226) ? 1 : 2;
            list_Answer[31].result = (GetSectionNameAndSlides(5)) == LookupStrings.StringTable.Get(19546) ? 1 : 2;
            // The threshold here is strictly greater than 6, compared with greater than 3 in
            // Judg24.
            list_Answer[32].result = (GetTransition(0) > 6) ? 1 : 2;
            // At least five layouts must be counted for index 0, so exactly 5 passes.
            list_Answer[33].result = (GetLayoutCount(0) >= 5) ? 1 : 2;
        }
    }
}
