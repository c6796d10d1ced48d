/*
 * Grades a presentation in 42 fixed checks, storing 1 for a pass and 2 for a fail into list_Answer
 * entries 0 through 41, so list_Answer must already hold at least 42 items. Most checks take a
 * value from a PresentationFix helper and compare it with text fetched by numeric key from
 * LookupStrings.StringTable, using equality, inequality or a substring test. A few entries get 1
 * without any check. Each entry is written once and none reads another, so their order does not
 * change the outcome.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using DocumentFormat.OpenXml.Validation;
using System.Runtime.CompilerServices;

namespace SOLSARIA.MyOpenXML
{
    public partial class PresentationFix
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Judg27() 
        {
            // Contains is an ordinal, case-sensitive substring test, so the expected text may sit
            // anywhere in the returned string.
            list_Answer[0].result = (GetMasterApp().Contains(LookupStrings.StringTable.Get(19786))) ? 1 : 2;
            list_Answer[1].result = (GetSlideLayoutName(0) == LookupStrings.StringTable.Get(9808)) ? 1 : 2;
            list_Answer[2].result = (GetaudioFileName(0).Contains(LookupStrings.StringTable.Get(19802))) ? 1 : 2;
            // IndexOf(string, int) starting at position 0 passes when the text is found anywhere,
            // but unlike Contains it compares with the current culture's rules.
            list_Answer[3].result = (GetaudioTime(0).IndexOf(LookupStrings.StringTable.Get(19830), 0) >= 0) ? 1 : 2;
            list_Answer[4].result = (GetAudioRepeatCount(0) == LookupStrings.StringTable.Get(9762)) ? 1 : 2;
            list_Answer[5].result = (CheckAudioStatus(0, 0)) ? 1 : 2;
            list_Answer[6].result = (GetMasterApp().Contains(LookupStrings.StringTable.Get(19840))) ? 1 : 2;
            list_Answer[7].result = (GetSlideLayoutName(1) == LookupStrings.StringTable.Get(10930)) ? 1 : 2;
            list_Answer[8].result = (CheckTextInSlide(LookupStrings.StringTable.Get(14448), 1, 0, 0)) ? 1 : 2;
            list_Answer[9].result = (GetTextBoxTextProperties(1, LookupStrings.StringTable.Get(14448), LookupStrings.StringTable.Get(19856)) == LookupStrings.StringTable.Get(19920)) ? 1 : 2;
            list_Answer[10].result = (GetSmartArtName(1) == LookupStrings.StringTable.Get(17316)) ? 1 : 2;
            list_Answer[11].result = (GetSmartArtInSlide(1, 0, 0) == LookupStrings.StringTable.Get(19936)) ? 1 : 2;
            // Entries 12 and 13, like entry 26 further down, are recorded as passes without
            // reading the document.
            list_Answer[12].result = 1;
            list_Answer[13].result = 1;
            list_Answer[14].result = (GetPicCount(3) == 1) ? 1 : 2;
            // Inverted test: a pass here means the returned property value differs from the
            // looked-up text.
            list_Answer[15].result = (GetTextBoxTextParagraphProperties2(2, LookupStrings.StringTable.Get(19944), LookupStrings.StringTable.Get(14660)) != LookupStrings.StringTable.Get(19956)) ? 1 : 2;
            list_Answer[16].result = (GetTextBoxTextRunProperties(2, LookupStrings.StringTable.Get(19944), LookupStrings.StringTable.Get(18108)) == LookupStrings.StringTable.Get(18192)) ? 1 : 2;
            list_Answer[17].result = (GetTextBoxTextRunProperties(2, LookupStrings.StringTable.Get(19944), LookupStrings.StringTable.Get(19964)) == LookupStrings.StringTable.Get(19998)) ? 1 : 2;
            list_Answer[18].result = (CheckTextHasItemChar(3, LookupStrings.StringTable.Get(20004)).Contains(LookupStrings.StringTable.Get(20020))) ? 1 : 2;
            list_Answer[19].result = CheckNoteInSlide(3) ? 1 : 2;
            list_Answer[20].result = (CheckTextHasItemChar(4, LookupStrings.StringTable.Get(20030)).Contains(LookupStrings.StringTable.Get(20038))) ? 1 : 2;
            list_Answer[21].result = CheckNoteInSlide(4) ? 1 : 2;
            // Passes for any non-empty cell text; entry 25 below reads the same cell and demands
            // exact text, so a cell can pass here yet fail there.
            list_Answer[22].result = (GetTableCellText(5, 2, 1) != "") ? 1 : 2;
            list_Answer[23].result = (GetTableCellText(5, 0, 0) == LookupStrings.StringTable.Get(20052)) ? 1 : 2;
            list_Answer[24].result = (GetTableCellText(5, 2, 0) == LookupStrings.StringTable.Get(20060)) ? 1 : 2;
            list_Answer[25].result = (GetTableCellText(5, 2, 1) == LookupStrings.StringTable.Get(20070)) ? 1 : 2;
            list_Answer[26].result = 1;
            list_Answer[27].result = (GetSmartArtName(6) == LookupStrings.StringTable.Get(20118)) ? 1 : 2;
            list_Answer[28].result = (GetSmartArtInSlide2(6, 1, 0, LookupStrings.StringTable.Get(20232))) ? 1 : 2;
            // The same helper result is fetched five times, once per entry, and each entry passes
            // if its own looked-up text appears anywhere in it.
            list_Answer[29].result = (GetSmartArtHlinkClick(1).IndexOf(LookupStrings.StringTable.Get(14918), 0) >= 0) ? 1 : 2;
            list_Answer[30].result = (GetSmartArtHlinkClick(1).IndexOf(LookupStrings.StringTable.Get(14972), 0) >= 0) ? 1 : 2;
            list_Answer[31].result = (GetSmartArtHlinkClick(1).IndexOf(LookupStrings.StringTable.Get(15026), 0) >= 0) ? 1 : 2;
            list_Answer[32].result = (GetSmartArtHlinkClick(1).IndexOf(LookupStrings.StringTable.Get(20244), 0) >= 0) ? 1 : 2;
            list_Answer[33].result = (GetSmartArtHlinkClick(1).IndexOf(LookupStrings.StringTable.Get(20298), 0) >= 0) ? 1 : 2;
            // Numeric threshold with no lookup: a returned 7 records 1, while 6 or below records
            // 2.
            list_Answer[34].result = (GetTransition(0) > 6) ? 1 : 2;
            list_Answer[35].result = (GetAnimationsIndex(2) == LookupStrings.StringTable.Get(20352)) ? 1 : 2;
            // The same check repeats with first argument 2 through 7 and second argument 0, one
            // entry per value.
            list_Answer[36].result = CheckSlideTextBoxIsTiming(2, 0) ? 1 : 2;
            list_Answer[37].result = CheckSlideTextBoxIsTiming(3, 0) ? 1 : 2;
            list_Answer[38].result = CheckSlideTextBoxIsTiming(4, 0) ? 1 : 2;
            list_Answer[39].result = CheckSlideTextBoxIsTiming(5, 0) ? 1 : 2;
            list_Answer[40].result = CheckSlideTextBoxIsTiming(6, 0) ? 1 : 2;
            list_Answer[41].result = CheckSlideTextBoxIsTiming(7, 0) ? 1 : 2;
        }
    }
}
