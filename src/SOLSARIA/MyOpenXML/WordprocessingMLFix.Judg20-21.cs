/*
 * Checks a loaded Word document against expected formatting and content and records each check in
 * list_Answer, with 1 for a pass and 2 for a fail. Both methods clear l_Result and load the same
 * document into the shared xDoc before anything reads from it. They then query it through helpers
 * from elsewhere in this partial class, such as paragraph format, header, footer, section, chart,
 * watermark and picture lookups. Some helpers, such as FindTextInSection and
 * GetStartPageInSection, depend on ReadSections having filled l_sections first. The literal
 * strings all come from Text.Get, so each check compares helper output with a looked-up value.
 */
using System;
using Text = SOLSARIA.MyOpenXML.LookupStrings.StringTable;

namespace SOLSARIA.MyOpenXML
{
    public partial class WordprocessingMLFix
    {
        public static void Judg20()
        {
            l_Result.Clear();
            // The document must be loaded before any helper runs, because every check below reads
            // the shared xDoc.
            xDoc.Load(WordBasePath + Text.Get(71812));

            String expected6 = Text.Get(77826);
            String expected11 = Text.Get(84584);

            String first = Text.Get(84542);
            // Only this check uses GetTextParagraphFormat; the next two use
            // GetTextParagraphFormatAccurate. Selector 6 must match exactly, while selector 11
            // only has to contain expected11.
            list_Answer[0].result = GetTextParagraphFormat(first, 6) == expected6 && GetTextParagraphFormat(first, 11).IndexOf(expected11) >= 0 ? 1 : 2;

            String second = Text.Get(84708);
            list_Answer[1].result = GetTextParagraphFormatAccurate(second, 6) == expected6 && GetTextParagraphFormatAccurate(second, 11).IndexOf(expected11) >= 0 ? 1 : 2;

            String third = Text.Get(84720);
            list_Answer[2].result = GetTextParagraphFormatAccurate(third, 6) == expected6 && GetTextParagraphFormatAccurate(third, 11).IndexOf(expected11) >= 0 ? 1 : 2;

            String styleKey = Text.Get(84732);
            for (Int32 i = 0; i < l_Style.Count; i++)
            {
                // The first style in l_Style that contains the key sets a pass and stops the loop.
                // If none matches, answer 3 keeps the value it had before this call, since no fail
                // is written.
                if (l_Style[i].IndexOf(styleKey) >= 0)
                {
                    list_Answer[3].result = 1;
                    break;
                }
            }

            try
            {
                // If no node matches, indexing and reading InnerXml throw, and the catch records a
                // fail instead of stopping the whole method.
                String innerXml = xDoc.SelectNodes(Text.Get(84778), NamespaceManager)[0].InnerXml;
                list_Answer[7].result = innerXml.IndexOf(Text.Get(84830)) >= 0 ? 1 : 2;
            }
            catch
            {
                list_Answer[7].result = 2;
            }

            // This check is inverted: it passes only when the text is absent from the header.
            list_Answer[8].result = GetHeaderConnents(1, 3).IndexOf(Text.Get(84864)) < 0 ? 1 : 2;
            // Both strings must appear in the same header, so GetHeaderConnents(3, 3) is called
            // twice.
            list_Answer[9].result = GetHeaderConnents(3, 3).IndexOf(Text.Get(84876)) >= 0 && GetHeaderConnents(3, 3).IndexOf(Text.Get(84898)) >= 0 ? 1 : 2;

            String sectionText = Text.Get(14448);
            // Both conditions must hold: the text is found in section 1, and a second string
            // appears anywhere in the document's text.
            list_Answer[10].result = FindTextInSection(1).IndexOf(sectionText) >= 0 && xDoc.InnerText.IndexOf(Text.Get(84964)) >= 0 ? 1 : 2;
            list_Answer[11].result = GetStyleNames(GetTextParagraphFormatAccurate(sectionText, 0)).IndexOf(Text.Get(84992)) >= 0 ? 1 : 2;

            // ReadSections refills l_sections here. The preset pass is always overwritten by the
            // try or the catch below.
            list_Answer[12].result = 1;
            ReadSections();
            try
            {
                String[] parts = l_sections[1].Split(new char[] { '|' });
                // Splitting on '|' must give exactly 11 parts, which means 10 separators. If there
                // are fewer than two sections, l_sections[1] throws and the catch records a fail.
                list_Answer[12].result = parts.Length == 11 ? 1 : 2;
            }
            catch
            {
                list_Answer[12].result = 2;
            }

            // The watermark text must contain both strings.
            list_Answer[13].result = GetWaterMark().IndexOf(Text.Get(73870)) >= 0 && GetWaterMark().IndexOf(Text.Get(85020)) >= 0 ? 1 : 2;
            // Answers 4 to 6 are written last, so the answer indices do not follow the order in
            // which the checks run.
            list_Answer[4].result = JudgeChartStyle() == Text.Get(12120) ? 1 : 2;
            list_Answer[5].result = GetChartText(0).Contains(Text.Get(85030)) ? 1 : 2;
            list_Answer[6].result = GetChartText(1).Contains(Text.Get(85146)) ? 1 : 2;
        }

        public static void Judg21()
        {
            l_Result.Clear();
            xDoc.Load(WordBasePath + Text.Get(71812));
            // Sections are read up front because several checks below take section numbers.
            ReadSections();

            list_Answer[0].result = GetPageSizeOrOrient(2) == Text.Get(60636) ? 1 : 2;
            list_Answer[1].result = GetPageMargin() == Text.Get(85246) ? 1 : 2;

            list_Answer[2].result = 1;
            String pageInfo = Text.Get(85292);
            // Section numbers run from 1 through l_sections.Count. If the list is empty, the loop
            // never runs and answer 2 stays a pass. Any section whose info does not match fails
            // the check.
            for (Int32 section = 1; section <= l_sections.Count; section++)
            {
                if (GetPageInfoInSection(section, 9) != pageInfo)
                {
                    list_Answer[2].result = 2;
                    break;
                }
            }

            list_Answer[3].result = FindTextInSection(1).IndexOf(Text.Get(85314)) >= 0 ? 1 : 2;
            list_Answer[4].result = FindTextInSection(3).IndexOf(Text.Get(85368)) >= 0 ? 1 : 2;
            list_Answer[5].result = FindTextInSection(4).IndexOf(Text.Get(85392)) >= 0 ? 1 : 2;
            list_Answer[6].result = FindTextInSection(5).IndexOf(Text.Get(85434)) >= 0 ? 1 : 2;
            list_Answer[7].result = FindTextInSection(8).IndexOf(Text.Get(85476)) >= 0 ? 1 : 2;
            list_Answer[8].result = FindTextInSection(10).IndexOf(Text.Get(85522)) >= 0 ? 1 : 2;
            list_Answer[9].result = FindTextInSection(12).IndexOf(Text.Get(85574)) >= 0 ? 1 : 2;
            list_Answer[10].result = FindTextInSection(13).IndexOf(Text.Get(85610)) >= 0 ? 1 : 2;

            list_Answer[11].result = GetFooterConnents(4, 6).IndexOf(Text.Get(85676)) >= 0 ? 1 : 2;
            list_Answer[12].result = GetStartPageInSection(4) == Text.Get(85726) ? 1 : 2;

            String footerKey = Text.Get(85744);
            // Checks 13 and 14 pass only when the key is missing from the footers of sections 1
            // and 2.
            list_Answer[13].result = !GetFooterConnents(1, 6).Contains(footerKey) ? 1 : 2;
            list_Answer[14].result = !GetFooterConnents(2, 6).Contains(footerKey) ? 1 : 2;
            list_Answer[15].result = GetStartPageInSection(3) == Text.Get(85780) ? 1 : 2;
            list_Answer[16].result = xDoc.InnerText.IndexOf(Text.Get(77380)) >= 0 ? 1 : 2;

            // Each '|'-separated picture name is tested against several keys. These answers are
            // only ever set to 1, so a key that matches no name leaves its answer at whatever
            // value it held before.
            String[] pictureNames = GetAllPicName().Split(new char[] { '|' });
            foreach (String name in pictureNames)
            {
                if (name.IndexOf(Text.Get(85808)) >= 0)
                {
                    list_Answer[17].result = 1;
                    // Answer 18 can pass only for a name that also met the condition for answer
                    // 17.
                    if (name.IndexOf(Text.Get(85842)) >= 0)
                    {
                        list_Answer[18].result = 1;
                    }
                }
                if (name.IndexOf(Text.Get(85870)) >= 0)
                {
                    list_Answer[19].result = 1;
                }
                if (name.IndexOf(Text.Get(85900)) >= 0)
                {
                    list_Answer[21].result = 1;
                }
            }

            // These expected values are shared by many of the paragraph checks below, paired with
            // a selector such as 6, 1 or 3.
            String expected6 = Text.Get(77826);
            String expected1A = Text.Get(55348);
            String expected3 = Text.Get(45486);

            String textA = Text.Get(85922);
            list_Answer[20].result = GetTextParagraphFormat(textA, 6) == expected6 && GetTextParagraphFormat(textA, 1) == expected1A && GetTextParagraphFormat(textA, 3) == expected3 ? 1 : 2;

            String textB = Text.Get(85970);
            list_Answer[22].result = GetTextParagraphFormat(textB, 6) == expected6 && GetTextParagraphFormat(textB, 1) == expected1A && GetTextParagraphFormat(textB, 3) == expected3 ? 1 : 2;

            // A second group of expected values is used with selectors 4, 2, 6 and 1 for textC and
            // textD.
            String expected4 = Text.Get(21964);
            String expected2 = Text.Get(73536);
            String expected6B = Text.Get(19956);
            String expected1B = Text.Get(86056);

            String textC = Text.Get(86002);
            list_Answer[23].result = GetTextParagraphFormat(textC, 4) == expected4 && GetTextParagraphFormat(textC, 2) == expected2 ? 1 : 2;
            list_Answer[24].result = GetTextParagraphFormat(textC, 6) == expected6B && GetTextParagraphFormat(textC, 1) == expected1B ? 1 : 2;

            String textD = Text.Get(86064);
            list_Answer[25].result = GetTextParagraphFormat(textD, 4) == expected4 && GetTextParagraphFormat(textD, 2) == expected2 ? 1 : 2;
            list_Answer[26].result = GetTextParagraphFormat(textD, 6) == expected6B && GetTextParagraphFormat(textD, 1) == expected1B ? 1 : 2;

            // expected1C is the selector-1 value that textE through textJ must match, along with
            // expected6 for selector 6.
            String expected1C = Text.Get(56302);

            String textE = Text.Get(86118);
            list_Answer[27].result = GetTextParagraphFormat(textE, 6) == expected6 && GetTextParagraphFormat(textE, 1) == expected1C ? 1 : 2;

            String textF = Text.Get(86128);
            list_Answer[28].result = GetTextParagraphFormat(textF, 6) == expected6 && GetTextParagraphFormat(textF, 1) == expected1C ? 1 : 2;

            String textG = Text.Get(86140);
            list_Answer[29].result = GetTextParagraphFormat(textG, 6) == expected6 && GetTextParagraphFormat(textG, 1) == expected1C ? 1 : 2;

            String textH = Text.Get(86154);
            list_Answer[30].result = GetTextParagraphFormat(textH, 6) == expected6 && GetTextParagraphFormat(textH, 1) == expected1C ? 1 : 2;

            String textI = Text.Get(86170);
            list_Answer[31].result = GetTextParagraphFormat(textI, 6) == expected6 && GetTextParagraphFormat(textI, 1) == expected1C ? 1 : 2;

            String textJ = Text.Get(84530);
            list_Answer[32].result = GetTextParagraphFormat(textJ, 6) == expected6 && GetTextParagraphFormat(textJ, 1) == expected1C ? 1 : 2;

            // expected1D and expected1E serve the same role for the K/L pair and the M/N pair.
            String expected1D = Text.Get(56226);

            String textK = Text.Get(86194);
            list_Answer[33].result = GetTextParagraphFormat(textK, 6) == expected6 && GetTextParagraphFormat(textK, 1) == expected1D ? 1 : 2;

            String textL = Text.Get(86224);
            list_Answer[34].result = GetTextParagraphFormat(textL, 6) == expected6 && GetTextParagraphFormat(textL, 1) == expected1D ? 1 : 2;

            String expected1E = Text.Get(79572);

            String textM = Text.Get(86246);
            list_Answer[35].result = GetTextParagraphFormat(textM, 6) == expected6 && GetTextParagraphFormat(textM, 1) == expected1E ? 1 : 2;

            String textN = Text.Get(86264);
            list_Answer[36].result = GetTextParagraphFormat(textN, 6) == expected6 && GetTextParagraphFormat(textN, 1) == expected1E ? 1 : 2;

            String expected78 = Text.Get(51848);
            // textG from check 29 is checked again here. Selectors 7 and 8 must both equal the
            // same expected78.
            list_Answer[37].result = GetTextParagraphFormat(textG, 4) == expected4 && GetTextParagraphFormat(textG, 7) == expected78 && GetTextParagraphFormat(textG, 8) == expected78 ? 1 : 2;
        }
    }
}
