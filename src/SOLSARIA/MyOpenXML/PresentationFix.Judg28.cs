/*
 * Grades an open presentation against a fixed list of expectations by writing a result code into
 * each slot of list_Answer: 1 when the check holds and 2 when it does not. Every check reads the
 * document through helper methods of the PresentationFix partial class. These cover slide count,
 * theme, layout names, text, paragraph properties, pictures, SmartArt, shapes, animations,
 * visibility and transitions. The expected values come from LookupStrings.StringTable by numeric
 * key. All slots are filled in one pass by Judg28, so l_Slide and the loaded document must be
 * ready before it is called.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Presentation;
using SOLSARIA.MyOpenXML;
using SOLSARIA;
using System.Windows;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using DocumentFormat.OpenXml.Office2010.PowerPoint;





namespace SOLSARIA.MyOpenXML
{
    public partial class PresentationFix
    {
        /// <summary>
        /// NoInlining keeps Judg28 as its own method frame for the JIT instead of letting it be
        /// folded into a caller; the method takes no input and returns nothing, reporting only
        /// through list_Answer slots 0 to 76.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void Judg28()
        {
            // The deck must have exactly 14 slides, so 13 or 15 both give 2; slide indices passed
            // to the helpers below appear zero-based, matching the loop near the end that runs
            // from 0 to l_Slide.Count - 1.
            list_Answer[0].result = l_Slide.Count == 14 ? 1 : 2;//幻灯片总数【14】


            // IndexOf >= 0 is a substring test, so a theme name that merely contains the expected
            // text still passes.
            list_Answer[1].result = GetThemeName(0).IndexOf(LookupStrings.StringTable.Get(20364)) >= 0 ? 1 : 2; //幻灯片1主题


            // Layout names are compared with ==, an exact, case-sensitive match, unlike the
            // substring test used for the theme.
            list_Answer[2].result = GetSlideLayoutName(0) == LookupStrings.StringTable.Get(9702) ? 1 : 2; //幻灯片版式
            list_Answer[3].result = GetSlideLayoutName(1) == LookupStrings.StringTable.Get(20380) ? 1 : 2; //幻灯片版式
            list_Answer[4].result = GetSlideLayoutName(5) == LookupStrings.StringTable.Get(20394) ? 1 : 2; //幻灯片版式
            list_Answer[5].result = GetSlideLayoutName(9) == LookupStrings.StringTable.Get(20380) ? 1 : 2; //幻灯片版式
            list_Answer[6].result = GetSlideLayoutName(13) == LookupStrings.StringTable.Get(20380) ? 1 : 2; //幻灯片版式
            list_Answer[7].result = GetSlideLayoutName(13) == LookupStrings.StringTable.Get(20380) ? 1 : 2; //幻灯片版式


            // Each CheckTextInSlide call pairs an expected text with a slide index; the last two
            // arguments are 0, 0 here and vary in slots 22 and 74.
            list_Answer[8].result = CheckTextInSlide(LookupStrings.StringTable.Get(20408), 1, 0, 0) ? 1 : 2;

            list_Answer[9].result = CheckTextInSlide(LookupStrings.StringTable.Get(20420), 2, 0, 0) ? 1 : 2;

            list_Answer[10].result = CheckTextInSlide(LookupStrings.StringTable.Get(20432), 10, 0, 0) ? 1 : 2;

            list_Answer[11].result = CheckTextInSlide(LookupStrings.StringTable.Get(20456), 11, 0, 0) ? 1 : 2;


            // Both property lookups on the same text must match, because && makes either mismatch
            // give 2; the trailing 0 and 2 select different positions within that text's
            // properties.
            list_Answer[12].result = GetTextBoxTextParagraphProperties3(2, LookupStrings.StringTable.Get(20420), LookupStrings.StringTable.Get(14660), 0, 0) == LookupStrings.StringTable.Get(15764) &&
                GetTextBoxTextParagraphProperties3(2, LookupStrings.StringTable.Get(20420), LookupStrings.StringTable.Get(19964), 0, 2) == LookupStrings.StringTable.Get(19998) ? 1 : 2;


            list_Answer[13].result = GetTextBoxTextParagraphProperties3(10, LookupStrings.StringTable.Get(20432), LookupStrings.StringTable.Get(14660), 0, 0) == LookupStrings.StringTable.Get(15764) &&
                GetTextBoxTextParagraphProperties3(10, LookupStrings.StringTable.Get(20432), LookupStrings.StringTable.Get(19964), 0, 2) == LookupStrings.StringTable.Get(19998) ? 1 : 2;
            list_Answer[14].result = GetTextBoxTextParagraphProperties3(13, LookupStrings.StringTable.Get(20470), LookupStrings.StringTable.Get(14660), 0, 0) == LookupStrings.StringTable.Get(15764) &&
                GetTextBoxTextParagraphProperties3(13, LookupStrings.StringTable.Get(20470), LookupStrings.StringTable.Get(19964), 0, 2) == LookupStrings.StringTable.Get(19998) ? 1 : 2;

            // These four slots reuse property key 14660 with a fourth argument of 1 rather than 0,
            // each on a different slide and text, and all expect the same value.
            list_Answer[15].result = GetTextBoxTextParagraphProperties3(1, LookupStrings.StringTable.Get(20482), LookupStrings.StringTable.Get(14660), 1, 0) == LookupStrings.StringTable.Get(17222) ? 1 : 2;
            list_Answer[16].result = GetTextBoxTextParagraphProperties3(3, LookupStrings.StringTable.Get(20494), LookupStrings.StringTable.Get(14660), 1, 0) == LookupStrings.StringTable.Get(17222) ? 1 : 2;
            list_Answer[17].result = GetTextBoxTextParagraphProperties3(9, LookupStrings.StringTable.Get(20506), LookupStrings.StringTable.Get(14660), 1, 0) == LookupStrings.StringTable.Get(17222) ? 1 : 2;
            list_Answer[18].result = GetTextBoxTextParagraphProperties3(11, LookupStrings.StringTable.Get(20528), LookupStrings.StringTable.Get(14660), 1, 0) == LookupStrings.StringTable.Get(17222) ? 1 : 2;

            // Slots 19 to 21 read three different properties of one text on slide index 0, each
            // against its own expected value.
            list_Answer[19].result = GetTextBoxTextParagraphProperties3(0, LookupStrings.StringTable.Get(20556), LookupStrings.StringTable.Get(14660), 0, 0) == LookupStrings.StringTable.Get(20574) ? 1 : 2;
            list_Answer[20].result = GetTextBoxTextParagraphProperties3(0, LookupStrings.StringTable.Get(20556), LookupStrings.StringTable.Get(14726), 0, 1) == LookupStrings.StringTable.Get(20586) ? 1 : 2;
            list_Answer[21].result = GetTextBoxTextParagraphProperties3(0, LookupStrings.StringTable.Get(20556), LookupStrings.StringTable.Get(20598), 0, 3) == LookupStrings.StringTable.Get(20698) ? 1 : 2;

            list_Answer[22].result = CheckTextInSlide(LookupStrings.StringTable.Get(20714), 0, 1, 1) ? 1 : 2;

            // Two counting helpers must each report exactly one picture on slide index 2; zero or
            // two pictures fail either slot.
            list_Answer[23].result = GetPicCount(2) == 1 ? 1 : 2;
            list_Answer[24].result = GetPicCountEffic(2) == 1 ? 1 : 2;

            // Slots 25 to 40 all examine slide index 4: the SmartArt name, six node texts at odd
            // positions 1 to 11, the color, and the animation settings.
            list_Answer[25].result = GetSmartArtName(4) == LookupStrings.StringTable.Get(12384) ? 1 : 2;
            // Node text is matched as a substring, so extra characters around the expected text
            // still pass.
            list_Answer[26].result = GetSmartArtInSlide(4, 1, 1).IndexOf(LookupStrings.StringTable.Get(20728)) >= 0 ? 1 : 2;
            list_Answer[27].result = GetSmartArtInSlide(4, 3, 1).IndexOf(LookupStrings.StringTable.Get(20740)) >= 0 ? 1 : 2;
            list_Answer[28].result = GetSmartArtInSlide(4, 5, 1).IndexOf(LookupStrings.StringTable.Get(20752)) >= 0 ? 1 : 2;
            list_Answer[29].result = GetSmartArtInSlide(4, 7, 1).IndexOf(LookupStrings.StringTable.Get(20766)) >= 0 ? 1 : 2;
            list_Answer[30].result = GetSmartArtInSlide(4, 9, 1).IndexOf(LookupStrings.StringTable.Get(20778)) >= 0 ? 1 : 2;
            list_Answer[31].result = GetSmartArtInSlide(4, 11, 1).IndexOf(LookupStrings.StringTable.Get(20790)) >= 0 ? 1 : 2;
            list_Answer[32].result = GetSmartArtFormColor(4) == LookupStrings.StringTable.Get(20804) ? 1 : 2;
            list_Answer[33].result = GetanimEffectInSlide(4).Contains(LookupStrings.StringTable.Get(20822)) ? 1 : 2;
            list_Answer[34].result = GetanimEffectAniInSlide(4, 2) == LookupStrings.StringTable.Get(20914) ? 1 : 2;
            // Animation is read at the even positions 0 to 10, interleaved with the odd text
            // positions above, and every one must equal the same expected value.
            list_Answer[35].result = GetSmartArtInSlideAnimate(4, 0) == LookupStrings.StringTable.Get(20924) ? 1 : 2;
            list_Answer[36].result = GetSmartArtInSlideAnimate(4, 2) == LookupStrings.StringTable.Get(20924) ? 1 : 2;
            list_Answer[37].result = GetSmartArtInSlideAnimate(4, 4) == LookupStrings.StringTable.Get(20924) ? 1 : 2;
            list_Answer[38].result = GetSmartArtInSlideAnimate(4, 6) == LookupStrings.StringTable.Get(20924) ? 1 : 2;
            list_Answer[39].result = GetSmartArtInSlideAnimate(4, 8) == LookupStrings.StringTable.Get(20924) ? 1 : 2;
            list_Answer[40].result = GetSmartArtInSlideAnimate(4, 10) == LookupStrings.StringTable.Get(20924) ? 1 : 2;


            list_Answer[41].result = GetPicCount(6) == 1 ? 1 : 2;
            list_Answer[42].result = GetPicCount(7) == 1 ? 1 : 2;
            list_Answer[43].result = GetPicCount(8) == 1 ? 1 : 2;

            list_Answer[44].result = GetPicCount(9) == 1 ? 1 : 2;


            // The slot starts failed and is raised to 1 only if the count below comes out exactly
            // right.
            list_Answer[45].result = 2;
            // GetTuXing returns one string with parts separated by '|'; Split always yields at
            // least one element, so an empty result becomes one empty part and n stays 0.
            string[] arrdate = GetTuXing(11, 0, LookupStrings.StringTable.Get(20936)).Split('|');
            if (arrdate.Length > 0)
            {
                int n = 0;
                for (int i = 0; i < arrdate.Length; i++)
                {
                    if (arrdate[i].Contains(LookupStrings.StringTable.Get(20944)))
                    { n = n + 1; }
                }
                // Exactly three matching parts are required; for example "x|y" with one match
                // gives n = 1 and the slot stays 2, as does a fourth match.
                if (n == 3) { list_Answer[45].result = 1; }
            }
            // Slots 46 and 47 are set to 1 without inspecting the document.
            list_Answer[46].result = 1;
            list_Answer[47].result = 1;

            // All three slots default to 2 so that parts missing from the returned string count as
            // failures.
            list_Answer[48].result = 2;
            list_Answer[49].result = 2;
            list_Answer[50].result = 2;
            arrdate = GetTuXing(11, 1, LookupStrings.StringTable.Get(20936)).Split('|');
            if (arrdate.Length > 0)
            {
                // Part 0 always exists after Split, but parts 1 and 2 are guarded by Length checks
                // so that a shorter string cannot throw an IndexOutOfRangeException.
                if (arrdate[0].Equals(LookupStrings.StringTable.Get(20456)))
                {
                    list_Answer[48].result = 1;
                }
                if (arrdate.Length > 1 && arrdate[1].Equals(LookupStrings.StringTable.Get(20956)))
                {
                    list_Answer[49].result = 1;
                }
                if (arrdate.Length > 2 && arrdate[2].Equals(LookupStrings.StringTable.Get(20470)))
                {
                    list_Answer[50].result = 1;
                }
            }
            list_Answer[51].result = 2;
            list_Answer[52].result = 2;
            list_Answer[53].result = 2;
            arrdate = GetTuXing(11, 2, LookupStrings.StringTable.Get(20936)).Split('|');
            if (arrdate.Length > 0)
            {
                // Only positions 0 to 2 are checked; extra parts are ignored, and positions that
                // are not present keep the default 2 from slots 51 to 53.
                for (int i = 0; i < arrdate.Length; i++)
                {
                    if (i == 0)
                    { list_Answer[51].result = arrdate[0] == LookupStrings.StringTable.Get(20968) ? 1 : 2; }
                    if (i == 1)
                    { list_Answer[52].result = arrdate[1] == LookupStrings.StringTable.Get(20994) ? 1 : 2; }
                    if (i == 2)
                    { list_Answer[53].result = arrdate[2] == LookupStrings.StringTable.Get(21020) ? 1 : 2; }
                }
            }

            // Each timing check looks for one text on slide index 10; these are the same lookup
            // keys as the texts read from GetTuXing(11, 1) above.
            list_Answer[54].result = CheckSlideTextIsTiming(10, LookupStrings.StringTable.Get(20456)) ? 1 : 2;
            list_Answer[55].result = CheckSlideTextIsTiming(10, LookupStrings.StringTable.Get(20956)) ? 1 : 2;
            list_Answer[56].result = CheckSlideTextIsTiming(10, LookupStrings.StringTable.Get(20470)) ? 1 : 2;
            list_Answer[57].result = list_Answer[55].result;
            list_Answer[58].result = GetTuXingAniminate(10, 1, 1) == LookupStrings.StringTable.Get(19830) ? 1 : 2;

            // Here the filter key passed to GetTuXing is also the substring being counted, and
            // exactly one matching part is required, so two matches fail.
            list_Answer[59].result = 2;
            arrdate = GetTuXing(12, 0, LookupStrings.StringTable.Get(21046)).Split('|');
            if (arrdate.Length > 0)
            {
                int n = 0;
                for (int i = 0; i < arrdate.Length; i++)
                {
                    if (arrdate[i].Contains(LookupStrings.StringTable.Get(21046)))
                    { n = n + 1; }
                }
                if (n == 1) { list_Answer[59].result = 1; }
            }
            list_Answer[60].result = 2;
            arrdate = GetTuXing(13, 0, LookupStrings.StringTable.Get(21046)).Split('|');
            if (arrdate.Length > 0)
            {
                int n = 0;
                for (int i = 0; i < arrdate.Length; i++)
                {
                    if (arrdate[i].Contains(LookupStrings.StringTable.Get(21046)))
                    { n = n + 1; }
                }
                if (n == 1) { list_Answer[60].result = 1; }
            }
            list_Answer[61].result = 2;
            arrdate = GetTuXing(14, 0, LookupStrings.StringTable.Get(21046)).Split('|');
            if (arrdate.Length > 0)
            {
                int n = 0;
                for (int i = 0; i < arrdate.Length; i++)
                {
                    if (arrdate[i].Contains(LookupStrings.StringTable.Get(21046)))
                    { n = n + 1; }
                }
                if (n == 1) { list_Answer[61].result = 1; }
            }
            // The same fetched string feeds two slots, and each slot needs both of its substrings
            // to be present.
            string stdjqlx = GetTuXing(12, 3, LookupStrings.StringTable.Get(21046));
            list_Answer[62].result = stdjqlx.IndexOf(LookupStrings.StringTable.Get(21058)) >= 0 && stdjqlx.IndexOf(LookupStrings.StringTable.Get(21078)) >= 0 ? 1 : 2;
            // Results are not written in order: slide 12 fills slots 62 and 65, slide 13 fills 63
            // and 66, and slide 14 fills 64 and 67.
            list_Answer[65].result = stdjqlx.IndexOf(LookupStrings.StringTable.Get(21098)) >= 0 && stdjqlx.IndexOf(LookupStrings.StringTable.Get(21120)) >= 0 ? 1 : 2;
            stdjqlx = GetTuXing(13, 3, LookupStrings.StringTable.Get(21046));
            list_Answer[63].result = stdjqlx.IndexOf(LookupStrings.StringTable.Get(21058)) >= 0 && stdjqlx.IndexOf(LookupStrings.StringTable.Get(21078)) >= 0 ? 1 : 2;
            list_Answer[66].result = stdjqlx.IndexOf(LookupStrings.StringTable.Get(21098)) >= 0 && stdjqlx.IndexOf(LookupStrings.StringTable.Get(21120)) >= 0 ? 1 : 2;
            stdjqlx = GetTuXing(14, 3, LookupStrings.StringTable.Get(21046));
            list_Answer[64].result = stdjqlx.IndexOf(LookupStrings.StringTable.Get(21058)) >= 0 && stdjqlx.IndexOf(LookupStrings.StringTable.Get(21078)) >= 0 ? 1 : 2;
            list_Answer[67].result = stdjqlx.IndexOf(LookupStrings.StringTable.Get(21098)) >= 0 && stdjqlx.IndexOf(LookupStrings.StringTable.Get(21120)) >= 0 ? 1 : 2;

            // Only the first '|' part is compared, exactly; since Split never returns an empty
            // array, slots 68 to 70 are always assigned here despite having no default.
            arrdate = GetTuXing(12, 2, LookupStrings.StringTable.Get(21046)).Split('|');
            if (arrdate.Length > 0)
            {
                list_Answer[68].result = arrdate[0] == LookupStrings.StringTable.Get(21142) ? 1 : 2;
            }
            arrdate = GetTuXing(13, 2, LookupStrings.StringTable.Get(21046)).Split('|');
            if (arrdate.Length > 0)
            {
                list_Answer[69].result = arrdate[0] == LookupStrings.StringTable.Get(21142) ? 1 : 2;
            }
            arrdate = GetTuXing(14, 2, LookupStrings.StringTable.Get(21046)).Split('|');
            if (arrdate.Length > 0)
            {
                list_Answer[70].result = arrdate[0] == LookupStrings.StringTable.Get(21142) ? 1 : 2;
            }

            // Slots 71 to 73 take the boolean from ShowOrHide for slide indices 11 to 13 directly.
            list_Answer[71].result = ShowOrHide(11) ? 1 : 2;
            list_Answer[72].result = ShowOrHide(12) ? 1 : 2;
            list_Answer[73].result = ShowOrHide(13) ? 1 : 2;
            list_Answer[74].result = CheckTextInSlide(LookupStrings.StringTable.Get(19998), 1, 0, 3) ? 1 : 2;
            // The transition check needs GetTransition(0) to return exactly 14; any other value
            // gives 2.
            list_Answer[75].result = GetTransition(0) == 14 ? 1 : 2;

            // The slot starts passed and every slide must report an advance time of exactly 20000;
            // the loop stops at the first slide that differs. With zero slides the loop never runs
            // and the slot stays 1.
            list_Answer[76].result = 1;
            for (int i = 0; i < l_Slide.Count; i++)
            {
                if (GetSlideTransAdvTime(i, 0) != 20000)
                {
                    list_Answer[76].result = 2;
                    break;
                }
            }
        }

       

       

    }
}
