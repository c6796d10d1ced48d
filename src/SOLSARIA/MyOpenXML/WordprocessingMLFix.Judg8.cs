/*
 * Scores one Word exercise by loading a single XML document into xDoc and filling list_Answer[0]
 * through list_Answer[62] in order. Each entry is set to 1 when its check holds and 2 when it
 * fails. The checks cover the file, page setup, sections, text, text boxes, paragraph formats,
 * tables and styles. Each check calls a helper with a numbered LookupStrings entry or a fixed
 * index and compares the result with another entry or a number. Any check that can throw while
 * parsing or indexing is wrapped in its own try, so a bad value scores 2 instead of stopping the
 * run.
 */
using System;
using SOLSARIA.MyOpenXML;
using System.Runtime.CompilerServices;

namespace SOLSARIA.MyOpenXML
{
    public partial class WordprocessingMLFix
    {
        #region 有文件修复 判断总分：
        /// <summary>
        /// Requests that the JIT never inline this method. The method reads and writes the shared
        /// static fields l_Result, xDoc and list_Answer, so list_Answer must hold at least 63
        /// entries before it is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Judg8()
        {
            // Empties l_Result before scoring so entries from an earlier run are not left in it.
            l_Result.Clear();
            string ss = LookupStrings.StringTable.rJoPLonb8A(9526);
            xDoc.Load(WordBasePath + LookupStrings.StringTable.rJoPLonb8A(71812));
            list_Answer[0].result = FindFile(LookupStrings.StringTable.rJoPLonb8A(77086)) ? 1 : 2;
            list_Answer[1].result = GetPageSizeOrOrient(0) == LookupStrings.StringTable.rJoPLonb8A(77110) ? 1 : 2;
            // GetPageMargin returns one string holding several values separated by '|'. The check
            // below needs at least four parts.
            string[] idArray = GetPageMargin().Split('|');
            try
            {
                // Parts 0 and 2 must equal one entry, and parts 1 and 3 must equal another. If the
                // split gives fewer than four parts, indexing throws and the catch scores 2.
                list_Answer[2].result =
                idArray[0] == LookupStrings.StringTable.rJoPLonb8A(77136) && idArray[1] == LookupStrings.StringTable.rJoPLonb8A(72970) && idArray[2] == LookupStrings.StringTable.rJoPLonb8A(77136) && idArray[3] == LookupStrings.StringTable.rJoPLonb8A(72970)
                ? 1 : 2;
            }
            catch
            {
                list_Answer[2].result =2;
            }
            // The document must contain exactly six sections.
            list_Answer[3].result = GetTotalSections() == 6 ? 1 : 2;
            // FindTextInSection is called once for each IndexOf. Both entries must appear
            // somewhere in section 1's text. The checks for sections 2 and 3 follow the same
            // two-string pattern.
            list_Answer[4].result = FindTextInSection(1).IndexOf(LookupStrings.StringTable.rJoPLonb8A(77148)) >= 0 && FindTextInSection(1).IndexOf(LookupStrings.StringTable.rJoPLonb8A(77164)) >= 0 ? 1 : 2;
            list_Answer[5].result = FindTextInSection(2).IndexOf(LookupStrings.StringTable.rJoPLonb8A(77186)) >= 0 && FindTextInSection(2).IndexOf(LookupStrings.StringTable.rJoPLonb8A(77220)) >= 0 ? 1 : 2;
            list_Answer[6].result = FindTextInSection(3).IndexOf(LookupStrings.StringTable.rJoPLonb8A(77260)) >= 0 && FindTextInSection(3).IndexOf(LookupStrings.StringTable.rJoPLonb8A(77294)) >= 0 ? 1 : 2;
            list_Answer[7].result = FindTextInSection(4).IndexOf(LookupStrings.StringTable.rJoPLonb8A(77334)) >= 0 ? 1 : 2;
            list_Answer[8].result = FindTextInSection(5).IndexOf(LookupStrings.StringTable.rJoPLonb8A(77164)) >= 0 ? 1 : 2;
            // Passes only when section 1's page info at index 0 equals the entry and the footer
            // contents from GetFooterConnents(1, 6) do not contain entry 77368.
            list_Answer[9].result = GetPageInfoInSection(1, 0) == LookupStrings.StringTable.rJoPLonb8A(77346) && GetFooterConnents(1, 6).IndexOf(LookupStrings.StringTable.rJoPLonb8A(77368)) < 0 ? 1 : 2;
            // Requires entry 77380 to occur exactly once in the whole document text: it must be
            // found, and its first and last positions must match. For example, with "ab" in
            // "abXab", IndexOf gives 0 and LastIndexOf gives 3, so the check scores 2.
            list_Answer[10].result = xDoc.InnerText.IndexOf(LookupStrings.StringTable.rJoPLonb8A(77380)) >= 0 && xDoc.InnerText.IndexOf(LookupStrings.StringTable.rJoPLonb8A(77380)) == xDoc.InnerText.LastIndexOf(LookupStrings.StringTable.rJoPLonb8A(77380)) ? 1 : 2;
            try
            {
                // The format value is parsed twice and must fall in 24..32 inclusive. For example,
                // "28" scores 1 and "33" scores 2. A null or non-numeric value throws in
                // int.Parse, and the catch scores 2.
                list_Answer[11].result = 
                int.Parse(GetTextParagraphFormatAccurate(LookupStrings.StringTable.rJoPLonb8A(14448), 1)) >= 24 && int.Parse(GetTextParagraphFormatAccurate(LookupStrings.StringTable.rJoPLonb8A(14448), 1)) <= 32 ? 1 : 2;
            }
            catch
            {
                list_Answer[11].result = 2;
            }
            list_Answer[12].result = 3 - GetFirstPageInSection() == 1 ? 1 : 2;
            list_Answer[13].result = 4 - GetFirstPageInSection() == 2 ? 1 : 2;
            list_Answer[14].result = 5 - GetFirstPageInSection() == 3 ? 1 : 2;
            list_Answer[15].result = 6 - GetFirstPageInSection() == 4 ? 1 : 2;
            list_Answer[16].result = GetTextBoxStyle(LookupStrings.StringTable.rJoPLonb8A(77408)) == LookupStrings.StringTable.rJoPLonb8A(77422) ? 1 : 2;
            list_Answer[17].result = GetTextBoxTextAttribute(LookupStrings.StringTable.rJoPLonb8A(77408), 0) == LookupStrings.StringTable.rJoPLonb8A(77490) ? 1 : 2;
            list_Answer[18].result = JugeTextFormat(LookupStrings.StringTable.rJoPLonb8A(77508), LookupStrings.StringTable.rJoPLonb8A(77536), LookupStrings.StringTable.rJoPLonb8A(77606), 0) == LookupStrings.StringTable.rJoPLonb8A(9526) || JugeTextFormat(LookupStrings.StringTable.rJoPLonb8A(77508), LookupStrings.StringTable.rJoPLonb8A(71948), LookupStrings.StringTable.rJoPLonb8A(56226), 0) == LookupStrings.StringTable.rJoPLonb8A(9526) || JugeTextParagraphFormat(LookupStrings.StringTable.rJoPLonb8A(77508), LookupStrings.StringTable.rJoPLonb8A(76902), LookupStrings.StringTable.rJoPLonb8A(45486), 0) == LookupStrings.StringTable.rJoPLonb8A(9526) ? 2 : 1;
            list_Answer[19].result = JugeTextFormat(LookupStrings.StringTable.rJoPLonb8A(77614), LookupStrings.StringTable.rJoPLonb8A(77536), LookupStrings.StringTable.rJoPLonb8A(77606), 0) == LookupStrings.StringTable.rJoPLonb8A(9526) || JugeTextFormat(LookupStrings.StringTable.rJoPLonb8A(77614), LookupStrings.StringTable.rJoPLonb8A(71948), LookupStrings.StringTable.rJoPLonb8A(56226), 0) == LookupStrings.StringTable.rJoPLonb8A(9526) || JugeTextParagraphFormat(LookupStrings.StringTable.rJoPLonb8A(77614), LookupStrings.StringTable.rJoPLonb8A(76902), LookupStrings.StringTable.rJoPLonb8A(45486), 0) == LookupStrings.StringTable.rJoPLonb8A(9526) ? 2 : 1;
            // Checks seven paragraph-format properties by index (6, 1, 4, 12, 13, 2 and 3) of the
            // paragraph found by entry 77632. Indices 12 and 13 share one expected value. The
            // check is not inside a try, so an exception from GetTextParagraphFormat here is not
            // caught.
            list_Answer[20].result = GetTextParagraphFormat(LookupStrings.StringTable.rJoPLonb8A(77632), 6) == LookupStrings.StringTable.rJoPLonb8A(19956) && GetTextParagraphFormat(LookupStrings.StringTable.rJoPLonb8A(77632), 1) == LookupStrings.StringTable.rJoPLonb8A(21964) && GetTextParagraphFormat(LookupStrings.StringTable.rJoPLonb8A(77632), 4) == LookupStrings.StringTable.rJoPLonb8A(77668) && GetTextParagraphFormat(LookupStrings.StringTable.rJoPLonb8A(77632), 12) == LookupStrings.StringTable.rJoPLonb8A(77678) && GetTextParagraphFormat(LookupStrings.StringTable.rJoPLonb8A(77632), 13) == LookupStrings.StringTable.rJoPLonb8A(77678) && GetTextParagraphFormat(LookupStrings.StringTable.rJoPLonb8A(77632), 2) == LookupStrings.StringTable.rJoPLonb8A(73536) && GetTextParagraphFormat(LookupStrings.StringTable.rJoPLonb8A(77632), 3) == LookupStrings.StringTable.rJoPLonb8A(73452) ? 1 : 2;
            ss = LookupStrings.StringTable.rJoPLonb8A(77696);
            try
            {
                list_Answer[21].result = GetTextParagraphFormat(ss, 6) == LookupStrings.StringTable.rJoPLonb8A(19956) && GetTextParagraphFormat(ss, 1) == LookupStrings.StringTable.rJoPLonb8A(21964) && GetTextParagraphFormat(ss, 4) == LookupStrings.StringTable.rJoPLonb8A(77668) && GetTextParagraphFormat(ss, 12) == LookupStrings.StringTable.rJoPLonb8A(77678) && GetTextParagraphFormat(ss, 13) == LookupStrings.StringTable.rJoPLonb8A(77678) && GetTextParagraphFormat(ss, 2) == LookupStrings.StringTable.rJoPLonb8A(73536) && GetTextParagraphFormat(ss, 3) == LookupStrings.StringTable.rJoPLonb8A(73452) ? 1 : 2;
            }
            catch
            {
                list_Answer[21].result = 2;
            }
            // Sections 3 and 4 must both report the same value, entry 77804, for page-info index
            // 9.
            list_Answer[22].result = GetPageInfoInSection(3, 9) == LookupStrings.StringTable.rJoPLonb8A(77804) ? 1 : 2;
            list_Answer[23].result = GetPageInfoInSection(4, 9) == LookupStrings.StringTable.rJoPLonb8A(77804) ? 1 : 2;
            list_Answer[24].result = GetTableCount() == 2 ? 1 : 2;
            list_Answer[25].result = GetTableInSection(1) == LookupStrings.StringTable.rJoPLonb8A(43974) ? 1 : 2;
            // The four calls use 0, 0 as the first two arguments and 0–3 as the third. For each,
            // fourth argument 0 must match its own entry, and fourth argument 1 must equal the
            // shared entry 77826.
            list_Answer[26].result = GetTableCellText(0, 0, 0, 0) == LookupStrings.StringTable.rJoPLonb8A(57376) && GetTableCellText(0, 0, 0, 1) == LookupStrings.StringTable.rJoPLonb8A(77826) ? 1 : 2;
            list_Answer[27].result = GetTableCellText(0, 0, 1, 0) == LookupStrings.StringTable.rJoPLonb8A(77834) && GetTableCellText(0, 0, 1, 1) == LookupStrings.StringTable.rJoPLonb8A(77826) ? 1 : 2;
            list_Answer[28].result = GetTableCellText(0, 0, 2, 0) == LookupStrings.StringTable.rJoPLonb8A(77842) && GetTableCellText(0, 0, 2, 1) == LookupStrings.StringTable.rJoPLonb8A(77826) ? 1 : 2;
            list_Answer[29].result = GetTableCellText(0, 0, 3, 0) == LookupStrings.StringTable.rJoPLonb8A(77850) && GetTableCellText(0, 0, 3, 1) == LookupStrings.StringTable.rJoPLonb8A(77826) ? 1 : 2;
            list_Answer[30].result = GetTableCount() == 2 ? 1 : 2;
            list_Answer[31].result = GetTableInSection(2) == LookupStrings.StringTable.rJoPLonb8A(14456) ? 1 : 2;
            try
            {
                list_Answer[32].result = 
                int.Parse(GetTableCellText(1, 1, 0, 2)) >= 567 && int.Parse(GetTableCellText(1, 1, 0, 2)) <= 680 ? 1 : 2;
            }
            catch
            {
                list_Answer[32].result = 2;
            }
            try
            {
                list_Answer[33].result =
                int.Parse(GetTableCellText(1, 10, 0, 2)) >= 567 && int.Parse(GetTableCellText(1, 10, 0, 2)) <= 680 ? 1 : 2;
            }
            catch
            {
                list_Answer[33].result = 2;
            }
            try
            {
                // The two calls pass identical arguments except the second (1 and 10), and each
                // compares with its own entry. Each is wrapped in a try so that an exception from
                // the lookup scores 2.
                list_Answer[34].result = 
                GetTableCellText(1, 1, 0, 3) == LookupStrings.StringTable.rJoPLonb8A(77860) ? 1 : 2;
            }
            catch
            {
                list_Answer[34].result = 2;
            }
            try
            {
                list_Answer[35].result =
                GetTableCellText(1, 10, 0, 3) == LookupStrings.StringTable.rJoPLonb8A(77876) ? 1 : 2;
            }
            catch
            {
                list_Answer[35].result = 2;
            }
            // IndexOf(...) == 0 requires the returned string to begin with the entry. For example,
            // a match found at position 3 still scores 2.
            list_Answer[36].result = GetStartPageInSection(3).IndexOf(LookupStrings.StringTable.rJoPLonb8A(16266)) == 0 ? 1 : 2;
            list_Answer[37].result = GetStyleNames(GetTextParagraphFormatAccurate(LookupStrings.StringTable.rJoPLonb8A(77148), 0)).IndexOf(LookupStrings.StringTable.rJoPLonb8A(77892)) >= 0 ? 1 : 2;
            list_Answer[38].result = GetTextParagraphFormatAccurate(LookupStrings.StringTable.rJoPLonb8A(77148), 4) == LookupStrings.StringTable.rJoPLonb8A(21964) && GetTextParagraphFormatAccurate(LookupStrings.StringTable.rJoPLonb8A(77148), 9).IndexOf(LookupStrings.StringTable.rJoPLonb8A(77952)) >= 0 && GetTextParagraphFormatAccurate(LookupStrings.StringTable.rJoPLonb8A(77148), 10).IndexOf(LookupStrings.StringTable.rJoPLonb8A(77994)) >= 0 ? 1 : 2;
            list_Answer[39].result = GetStyleNames(GetTextParagraphFormatAccurate(LookupStrings.StringTable.rJoPLonb8A(78034), 0)).IndexOf(LookupStrings.StringTable.rJoPLonb8A(77892)) >= 0 ? 1 : 2;
            list_Answer[40].result = GetTextParagraphFormatAccurate(LookupStrings.StringTable.rJoPLonb8A(78034), 4) == LookupStrings.StringTable.rJoPLonb8A(21964) && GetTextParagraphFormatAccurate(LookupStrings.StringTable.rJoPLonb8A(78034), 9).IndexOf(LookupStrings.StringTable.rJoPLonb8A(77952)) >= 0 && GetTextParagraphFormatAccurate(LookupStrings.StringTable.rJoPLonb8A(78034), 10).IndexOf(LookupStrings.StringTable.rJoPLonb8A(77994)) >= 0 ? 1 : 2;
            list_Answer[41].result = GetStyleNames(GetTextParagraphFormatAccurate(LookupStrings.StringTable.rJoPLonb8A(77334), 0)).IndexOf(LookupStrings.StringTable.rJoPLonb8A(77892)) >= 0 ? 1 : 2;
            list_Answer[42].result = GetTextParagraphFormatAccurate(LookupStrings.StringTable.rJoPLonb8A(77334), 4) == LookupStrings.StringTable.rJoPLonb8A(21964) && GetTextParagraphFormatAccurate(LookupStrings.StringTable.rJoPLonb8A(77334), 9).IndexOf(LookupStrings.StringTable.rJoPLonb8A(77952)) >= 0 && GetTextParagraphFormatAccurate(LookupStrings.StringTable.rJoPLonb8A(77334), 10).IndexOf(LookupStrings.StringTable.rJoPLonb8A(77994)) >= 0 ? 1 : 2;
            list_Answer[43].result = GetStyleNames(GetTextParagraphFormatAccurate(LookupStrings.StringTable.rJoPLonb8A(77164), 0)).IndexOf(LookupStrings.StringTable.rJoPLonb8A(77892)) >= 0 ? 1 : 2;
            list_Answer[44].result = GetTextParagraphFormatAccurate(LookupStrings.StringTable.rJoPLonb8A(77164), 4) == LookupStrings.StringTable.rJoPLonb8A(21964) && GetTextParagraphFormatAccurate(LookupStrings.StringTable.rJoPLonb8A(77164), 9).IndexOf(LookupStrings.StringTable.rJoPLonb8A(77952)) >= 0 && GetTextParagraphFormatAccurate(LookupStrings.StringTable.rJoPLonb8A(77164), 10).IndexOf(LookupStrings.StringTable.rJoPLonb8A(77994)) >= 0 ? 1 : 2;
            list_Answer[45].result = GetTextParagraphFormat(LookupStrings.StringTable.rJoPLonb8A(77148), 5) != LookupStrings.StringTable.rJoPLonb8A(9526) ? 1 : 2;
            list_Answer[46].result = GetTextParagraphFormat(LookupStrings.StringTable.rJoPLonb8A(78034), 5) != LookupStrings.StringTable.rJoPLonb8A(9526) ? 1 : 2;
            list_Answer[47].result = GetTextParagraphFormat(LookupStrings.StringTable.rJoPLonb8A(77334), 5) != LookupStrings.StringTable.rJoPLonb8A(9526) ? 1 : 2;
            list_Answer[48].result = GetTextParagraphFormat(LookupStrings.StringTable.rJoPLonb8A(77164), 5) != LookupStrings.StringTable.rJoPLonb8A(9526) ? 1 : 2;
            // Four lookups with different first three arguments and fourth argument 4 must all
            // equal entry 78046.
            list_Answer[49].result = GetTableCellText(0, 1, 1, 4) == LookupStrings.StringTable.rJoPLonb8A(78046) ? 1 : 2;
            list_Answer[50].result = GetTableCellText(0, 3, 1, 4) == LookupStrings.StringTable.rJoPLonb8A(78046) ? 1 : 2;
            list_Answer[51].result = GetTableCellText(0, 7, 1, 4) == LookupStrings.StringTable.rJoPLonb8A(78046) ? 1 : 2;
            list_Answer[52].result = GetTableCellText(0, 1, 3, 4) == LookupStrings.StringTable.rJoPLonb8A(78046) ? 1 : 2;
            list_Answer[53].result = GetTableCellText(1, 1, 0, 5) == LookupStrings.StringTable.rJoPLonb8A(43974) ? 1 : 2;
            list_Answer[54].result = GetTableCellText(1, 10, 0, 5) == LookupStrings.StringTable.rJoPLonb8A(43974) ? 1 : 2;
            list_Answer[55].result = GetTableCellText(0, 1, 0, 6) != LookupStrings.StringTable.rJoPLonb8A(9526) && GetTableCellText(0, 1, 0, 7) == LookupStrings.StringTable.rJoPLonb8A(45486) ? 1 : 2;
            list_Answer[56].result = GetTableCellText(0, 3, 0, 6) != LookupStrings.StringTable.rJoPLonb8A(9526) && GetTableCellText(0, 3, 0, 7) == LookupStrings.StringTable.rJoPLonb8A(45486) ? 1 : 2;
            list_Answer[57].result = GetTableCellText(0, 5, 0, 6) != LookupStrings.StringTable.rJoPLonb8A(9526) && GetTableCellText(0, 5, 0, 7) == LookupStrings.StringTable.rJoPLonb8A(45486) ? 1 : 2;
            list_Answer[58].result = GetTableCellText(0, 8, 0, 6) != LookupStrings.StringTable.rJoPLonb8A(9526) && GetTableCellText(0, 8, 0, 7) == LookupStrings.StringTable.rJoPLonb8A(45486) ? 1 : 2;
            list_Answer[59].result = GetTableCellText(1, 3, 0, 6) != LookupStrings.StringTable.rJoPLonb8A(9526) && GetTableCellText(1, 3, 0, 7) == LookupStrings.StringTable.rJoPLonb8A(45486) ? 1 : 2;
            list_Answer[60].result = GetTableCellText(1, 7, 0, 6) != LookupStrings.StringTable.rJoPLonb8A(9526) && GetTableCellText(1, 7, 0, 7) == LookupStrings.StringTable.rJoPLonb8A(45486) ? 1 : 2;
            list_Answer[61].result = GetTableCellText(1, 13, 0, 6) != LookupStrings.StringTable.rJoPLonb8A(9526) && GetTableCellText(1, 13, 0, 7) == LookupStrings.StringTable.rJoPLonb8A(45486) ? 1 : 2;
            list_Answer[62].result = GetTableCellText(1, 17, 0, 6) != LookupStrings.StringTable.rJoPLonb8A(9526) && GetTableCellText(1, 17, 0, 7) == LookupStrings.StringTable.rJoPLonb8A(45486) ? 1 : 2;

        }
        #endregion 有文件修复 判断总分
    }
}
