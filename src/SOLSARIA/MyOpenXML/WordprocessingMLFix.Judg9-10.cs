/*
 * Grades a Word document by running fixed checks against the shared xDoc and recording 1 (pass) or
 * 2 (fail) in numbered list_Answer slots, after clearing l_Result. Judg9 loads the document inside
 * a try and, if loading throws, returns at once, so every slot keeps whatever value it had before.
 * It then checks tables, paragraphs, raw XML text and mail-merge settings. Only when a file exists
 * beside wordFileName does it score the page count and text checks in slots 13 to 16. Judg10 loads
 * without a guard, so a load failure propagates to its caller. It then scores page setup, section
 * text, footers, per-text paragraph formats, a watermark and table header repetition.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Data.SQLite;
using System.IO;
using Ionic.Zip;

namespace SOLSARIA.MyOpenXML
{
    public partial class WordprocessingMLFix
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Judg9()
        {
            l_Result.Clear();
            string outputFile = LookupStrings.StringTable.Get(9526);
            try
            {
                // The path is WordBasePath joined with a table string by plain concatenation, so
                // any separator must already be part of one of the two strings.
                xDoc.Load(WordBasePath + LookupStrings.StringTable.Get(71812));
            }
            catch
            {
                return;
            }
            list_Answer[0].result = FindFile(LookupStrings.StringTable.Get(78064)) ? 1 : 2;
            list_Answer[1].result = GetTableCount() > 0 ? 1 : 2;
            // Cell checks differ only in the third index (0, 1, 2), and each passes only on an
            // exact string match.
            list_Answer[2].result = GetTableCellText(0, 0, 0, 0) == LookupStrings.StringTable.Get(77834) ? 1 : 2;
            list_Answer[3].result = GetTableCellText(0, 0, 1, 0) == LookupStrings.StringTable.Get(78094) ? 1 : 2;
            list_Answer[4].result = GetTableCellText(0, 0, 2, 0) == LookupStrings.StringTable.Get(78106) ? 1 : 2;
            list_Answer[4].result = GetTableCellText(0, 0, 0, 8).IndexOf(LookupStrings.StringTable.Get(78106)) >= 0 ? 1 : 2;
            // This check and the one above it use substring search, not equality, so extra text
            // around the expected value in that cell still passes.
            list_Answer[5].result = GetTableCellText(0, 0, 0, 8).IndexOf(LookupStrings.StringTable.Get(78116)) >= 0 ? 1 : 2;
            // The ternary is inverted here: a style equal to the looked-up string scores 2, and
            // any other value scores 1.
            list_Answer[6].result = GetTableStyle(0) == LookupStrings.StringTable.Get(9526) ? 2 : 1;
            // The check passes if the table property equals either of two accepted strings.
            list_Answer[7].result = GetTableProperties(0, 0) == LookupStrings.StringTable.Get(78126) || GetTableProperties(0, 0) == LookupStrings.StringTable.Get(78136) ? 1 : 2;
            list_Answer[8].result = GetParagraphText(9, 0).IndexOf(LookupStrings.StringTable.Get(78148)) >= 0 ? 1 : 2;
            // This searches the serialized XML (InnerXml), so it can match markup such as element
            // or attribute names, not just visible text.
            list_Answer[9].result = xDoc.InnerXml.IndexOf(LookupStrings.StringTable.Get(78204)) >= 0 ? 1 : 2;
            list_Answer[10].result = xDoc.InnerXml.IndexOf(LookupStrings.StringTable.Get(78238)) >= 0 ? 1 : 2;
            // The match is a substring search on the mail-merge data source setting, so a longer
            // source string containing the expected text also passes.
            list_Answer[11].result = ReadSettingXMLMailMergeDataSource().IndexOf(LookupStrings.StringTable.Get(73290)) >= 0 ? 1 : 2;
            list_Answer[12].result = 1;
            // The path keeps wordFileName up to and including the last occurrence of the separator
            // string, then appends a file name. For example, a separator found at index 10 keeps
            // the first 11 characters. If the separator is absent, LastIndexOf gives -1, the
            // prefix is empty, and only the file name remains.
            outputFile = wordFileName.Substring(0, wordFileName.LastIndexOf(LookupStrings.StringTable.Get(6350)) + 1) + LookupStrings.StringTable.Get(78064);
            if (System.IO.File.Exists(outputFile))
            {
                WordprocessingMLFix cswpm = new WordprocessingMLFix(outputFile);
                // The check passes only on exactly 12 pages.
                list_Answer[13].result = GetPages() == 12 ? 1 : 2;
                // xDoc is reloaded from the same path after the constructor call, so the checks
                // below read that file's content again.
                xDoc.Load(WordBasePath + LookupStrings.StringTable.Get(71812));
                // Both strings must appear in the document's plain text (InnerText) for this slot
                // to pass.
                list_Answer[14].result = xDoc.InnerText.IndexOf(LookupStrings.StringTable.Get(78300)) >= 0 && xDoc.InnerText.IndexOf(LookupStrings.StringTable.Get(78308)) >= 0 ? 1 : 2;
                list_Answer[15].result = xDoc.InnerText.IndexOf(LookupStrings.StringTable.Get(78316)) >= 0 && xDoc.InnerText.IndexOf(LookupStrings.StringTable.Get(78326)) >= 0 ? 1 : 2;
                list_Answer[16].result = GetRunTextLanguages() == LookupStrings.StringTable.Get(9526) ? 2 : 1;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Judg10()
        {
            l_Result.Clear();
            xDoc.Load(WordBasePath + LookupStrings.StringTable.Get(71812));
            list_Answer[0].result = GetPageSizeOrOrient(0) == LookupStrings.StringTable.Get(77110) ? 1 : 2;
            // IndexOf == 0 requires the margin description to start with the expected text, not
            // merely contain it.
            list_Answer[1].result = GetPageMargin().IndexOf(LookupStrings.StringTable.Get(78334)) == 0 ? 1 : 2;
            list_Answer[2].result = GetPageMargin().IndexOf(LookupStrings.StringTable.Get(78378)) >= 0 ? 1 : 2;
            list_Answer[3].result = GetTableStyle(1) == LookupStrings.StringTable.Get(9526) ? 2 : 1;
            list_Answer[4].result = xDoc.InnerText.IndexOf(LookupStrings.StringTable.Get(78390)) >= 0 ? 1 : 2;
            list_Answer[5].result = xDoc.InnerText.IndexOf(LookupStrings.StringTable.Get(78502)) >= 0 ? 1 : 2;
            list_Answer[6].result = xDoc.InnerText.IndexOf(LookupStrings.StringTable.Get(78616)) >= 0 ? 1 : 2;
            list_Answer[7].result = xDoc.InnerText.IndexOf(LookupStrings.StringTable.Get(78726)) >= 0 ? 1 : 2;
            list_Answer[8].result = xDoc.InnerText.IndexOf(LookupStrings.StringTable.Get(78860)) >= 0 ? 1 : 2;
            list_Answer[9].result = xDoc.InnerText.IndexOf(LookupStrings.StringTable.Get(14448)) >= 0 ? 1 : 2;
            list_Answer[10].result = GetsdtContentCode() == LookupStrings.StringTable.Get(76202) ? 1 : 2;
            list_Answer[11].result = GetStartPageInSection(1) == LookupStrings.StringTable.Get(78960) ? 1 : 2;
            list_Answer[12].result = GetStartPageInSection(2).IndexOf(LookupStrings.StringTable.Get(16266)) == 0 ? 1 : 2;
            // This slot passes only if all of these hold. Footer (1,10) lacks the first string.
            // Footer (1,7) contains the first string but not the second. Footer (1,6) contains
            // both strings.
            list_Answer[13].result = GetFooterConnents(1, 10).IndexOf(LookupStrings.StringTable.Get(76996)) < 0 && GetFooterConnents(1, 7).IndexOf(LookupStrings.StringTable.Get(76996)) >= 0 && GetFooterConnents(1, 7).IndexOf(LookupStrings.StringTable.Get(78988)) < 0 && GetFooterConnents(1, 6).IndexOf(LookupStrings.StringTable.Get(76996)) >= 0 && GetFooterConnents(1, 6).IndexOf(LookupStrings.StringTable.Get(78988)) >= 0 ? 1 : 2;
            list_Answer[14].result = FindTextInSection(1).IndexOf(LookupStrings.StringTable.Get(79036)) >= 0 && FindTextInSection(1).IndexOf(LookupStrings.StringTable.Get(79070)) >= 0 ? 1 : 2;
            // Slots 15, 17 and 19 copy slot 13's footer result instead of running their own check.
            list_Answer[15].result = list_Answer[13].result;
            list_Answer[16].result = FindTextInSection(3).IndexOf(LookupStrings.StringTable.Get(79104)) >= 0 && FindTextInSection(3).IndexOf(LookupStrings.StringTable.Get(79140)) >= 0 ? 1 : 2;
            list_Answer[17].result = list_Answer[13].result;
            list_Answer[18].result = FindTextInSection(5).IndexOf(LookupStrings.StringTable.Get(79188)) >= 0 && FindTextInSection(5).IndexOf(LookupStrings.StringTable.Get(79228)) >= 0 ? 1 : 2;
            list_Answer[19].result = list_Answer[13].result;
            // The value from GetTextParagraphFormat with index 0 is passed to GetStyleNames, and
            // the slot passes if the resulting names contain the expected style.
            list_Answer[20].result = GetStyleNames(GetTextParagraphFormat(LookupStrings.StringTable.Get(79266), 0)).IndexOf(LookupStrings.StringTable.Get(79294)) >= 0 ? 1 : 2;
            list_Answer[21].result = GetTextParagraphFormat(LookupStrings.StringTable.Get(79266), 5).IndexOf(LookupStrings.StringTable.Get(79348)) >= 0 ? 1 : 2;
            // Each call reads one property of the same text, chosen by the integer argument, and
            // compares it exactly. All three comparisons must hold for the slot to pass.
            list_Answer[22].result = GetTextParagraphFormatAccurate(LookupStrings.StringTable.Get(79266), 6) == LookupStrings.StringTable.Get(77826) && GetTextParagraphFormatAccurate(LookupStrings.StringTable.Get(79266), 1) == LookupStrings.StringTable.Get(42086) && GetTextParagraphFormatAccurate(LookupStrings.StringTable.Get(79266), 12) == LookupStrings.StringTable.Get(21964) ? 1 : 2;
            list_Answer[23].result = GetTextParagraphFormatAccurate(LookupStrings.StringTable.Get(79266), 4) == LookupStrings.StringTable.Get(79356) && GetTextParagraphFormatAccurate(LookupStrings.StringTable.Get(79266), 7) == LookupStrings.StringTable.Get(79366) && GetTextParagraphFormatAccurate(LookupStrings.StringTable.Get(79266), 8) == LookupStrings.StringTable.Get(51206) && GetTextParagraphFormatAccurate(LookupStrings.StringTable.Get(79266), 3) == LookupStrings.StringTable.Get(45486) ? 1 : 2;
            list_Answer[24].result = GetStyleNames(GetTextParagraphFormatAccurate(LookupStrings.StringTable.Get(79376), 0)).IndexOf(LookupStrings.StringTable.Get(79398)) >= 0 ? 1 : 2;
            list_Answer[25].result = GetTextParagraphFormat(LookupStrings.StringTable.Get(79376), 5).IndexOf(LookupStrings.StringTable.Get(79452)) >= 0 ? 1 : 2;
            list_Answer[26].result = GetTextParagraphFormatAccurate(LookupStrings.StringTable.Get(79376), 6) == LookupStrings.StringTable.Get(77826) && GetTextParagraphFormatAccurate(LookupStrings.StringTable.Get(79376), 1) == LookupStrings.StringTable.Get(79468) && GetTextParagraphFormatAccurate(LookupStrings.StringTable.Get(79376), 12) == LookupStrings.StringTable.Get(21964) ? 1 : 2;
            list_Answer[27].result = GetTextParagraphFormatAccurate(LookupStrings.StringTable.Get(79376), 4) == LookupStrings.StringTable.Get(79356) && GetTextParagraphFormatAccurate(LookupStrings.StringTable.Get(79376), 7) == LookupStrings.StringTable.Get(51206) && GetTextParagraphFormatAccurate(LookupStrings.StringTable.Get(79376), 8) == LookupStrings.StringTable.Get(51848) ? 1 : 2;
            list_Answer[28].result = GetStyleNames(GetTextParagraphFormatAccurate(LookupStrings.StringTable.Get(79476), 0)).IndexOf(LookupStrings.StringTable.Get(79496)) >= 0 ? 1 : 2;
            list_Answer[29].result = GetTextParagraphFormat(LookupStrings.StringTable.Get(79476), 5).IndexOf(LookupStrings.StringTable.Get(79550)) >= 0 ? 1 : 2;
            list_Answer[30].result = GetTextParagraphFormatAccurate(LookupStrings.StringTable.Get(79476), 6) == LookupStrings.StringTable.Get(19956) && GetTextParagraphFormatAccurate(LookupStrings.StringTable.Get(79476), 1) == LookupStrings.StringTable.Get(79572) && GetTextParagraphFormatAccurate(LookupStrings.StringTable.Get(79476), 12) == LookupStrings.StringTable.Get(73562) ? 1 : 2;
            list_Answer[31].result = GetTextParagraphFormatAccurate(LookupStrings.StringTable.Get(79476), 4) == LookupStrings.StringTable.Get(79356) && GetTextParagraphFormatAccurate(LookupStrings.StringTable.Get(79476), 10) == LookupStrings.StringTable.Get(51196) && GetTextParagraphFormatAccurate(LookupStrings.StringTable.Get(79476), 9) == LookupStrings.StringTable.Get(79356) ? 1 : 2;
            // This group uses GetTextParagraphFormat with exact equality for all four properties,
            // where the neighbouring groups use GetTextParagraphFormatAccurate.
            list_Answer[32].result = GetTextParagraphFormat(LookupStrings.StringTable.Get(79580), 4) == LookupStrings.StringTable.Get(79620) && GetTextParagraphFormat(LookupStrings.StringTable.Get(79580), 2) == LookupStrings.StringTable.Get(73536) && GetTextParagraphFormat(LookupStrings.StringTable.Get(79580), 10) == LookupStrings.StringTable.Get(51196) && GetTextParagraphFormat(LookupStrings.StringTable.Get(79580), 3) == LookupStrings.StringTable.Get(79630) ? 1 : 2;
            list_Answer[33].result = FindTextInSection(0).IndexOf(LookupStrings.StringTable.Get(79642)) < 0 ? 1 : 2;
            list_Answer[34].result = FindTextInSection(0).IndexOf(LookupStrings.StringTable.Get(79654)) < 0 ? 1 : 2;
            list_Answer[35].result = FindTextInSection(0).IndexOf(LookupStrings.StringTable.Get(79666)) < 0 ? 1 : 2;
            // Slots 36 to 40 rerun the same plain-text lookups as slots 4 to 8, so each pair
            // always scores alike.
            list_Answer[36].result = xDoc.InnerText.IndexOf(LookupStrings.StringTable.Get(78390)) >= 0 ? 1 : 2;
            list_Answer[37].result = xDoc.InnerText.IndexOf(LookupStrings.StringTable.Get(78502)) >= 0 ? 1 : 2;
            list_Answer[38].result = xDoc.InnerText.IndexOf(LookupStrings.StringTable.Get(78616)) >= 0 ? 1 : 2;
            list_Answer[39].result = xDoc.InnerText.IndexOf(LookupStrings.StringTable.Get(78726)) >= 0 ? 1 : 2;
            list_Answer[40].result = xDoc.InnerText.IndexOf(LookupStrings.StringTable.Get(78860)) >= 0 ? 1 : 2;
            list_Answer[41].result = GetTextParagraphFormat(LookupStrings.StringTable.Get(79678), 6) == LookupStrings.StringTable.Get(77606) && GetTextParagraphFormat(LookupStrings.StringTable.Get(79678), 1) == LookupStrings.StringTable.Get(55348) && GetTextParagraphFormat(LookupStrings.StringTable.Get(79678), 3) == LookupStrings.StringTable.Get(45486) ? 1 : 2;
            list_Answer[42].result = GetWaterMark().IndexOf(LookupStrings.StringTable.Get(79706)) >= 0 ? 1 : 2;
            // The check fails only when GetTableRepeatTitle returns exactly 0, and any other value
            // counts as a pass.
            list_Answer[43].result = GetTableRepeatTitle(1) == 0 ? 2 : 1;
        }
    }
}
