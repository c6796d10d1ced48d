/*
 * Grades one presentation task by running many checks over the unpacked slide XML and recording
 * each outcome in list_Answer as 1 for pass or 2 for fail; it also supplies the static per-slide
 * readers that those checks call. The readers share one static XmlDocument, xDoc, along with
 * NamespaceManager, l_Slide and PresentationPath. Each Load replaces whatever document the
 * previous call left, so code that queries xDoc directly reads the last file loaded. Several
 * readers take a flag where a positive value picks one 1-based slide and zero or less covers all
 * slides; the others take a 0-based index into l_Slide. Most failures inside the readers are
 * caught and turned into empty, zero or default results rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Linq;
using System.Xml;
using System.Resources;
using System.Runtime.CompilerServices;
using Ionic.Zip;

namespace SOLSARIA.MyOpenXML
{
    public partial class PresentationFix
    {
        /// <summary>
        /// Fills list_Answer entries 0 through 47, so the list must already hold at least 48
        /// entries. Each entry is set to 1 when its check passes and 2 otherwise.
        /// GetTextBoxHyperlink and GetSlideLayoutName take 0-based indexes, so
        /// GetTextBoxHyperlink(1, ...) reads the second slide's file and GetSlideLayoutName(0)
        /// reads the first slide's layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Judg29()
        {
            // Both strings must be found on the slide for the entry to pass; a miss on either one
            // gives 2.
            list_Answer[0].result = CheckTextInSlide(LookupStrings.StringTable.Get(21168), 0, 0, 0) && CheckTextInSlide(LookupStrings.StringTable.Get(21194), 0, 0, 0) ? 1 : 2;
            list_Answer[1].result = CheckTextInSlide(LookupStrings.StringTable.Get(14448), 1, 0, 0) && CheckTextInSlide(LookupStrings.StringTable.Get(21212), 1, 0, 0) ? 1 : 2;
            list_Answer[2].result = CheckTextInSlide(LookupStrings.StringTable.Get(21224), 2, 0, 0) && CheckTextInSlide(LookupStrings.StringTable.Get(21236), 2, 0, 0) ? 1 : 2;
            list_Answer[3].result = GetThemeName(1).IndexOf(LookupStrings.StringTable.Get(21276)) >= 0 ? 1 : 2;
            list_Answer[4].result = GetThemeName(5).IndexOf(LookupStrings.StringTable.Get(21276)) >= 0 ? 1 : 2;
            list_Answer[5].result = (GetTextBoxTextRunProperties(1, LookupStrings.StringTable.Get(21288), LookupStrings.StringTable.Get(14796)) == LookupStrings.StringTable.Get(15764)) ? 1 : 2;
            list_Answer[6].result = (GetTextBoxTextRunProperties(5, LookupStrings.StringTable.Get(21296), LookupStrings.StringTable.Get(14796)) == LookupStrings.StringTable.Get(15764)) ? 1 : 2;
            list_Answer[7].result = GetSlideMaster(1).Contains(LookupStrings.StringTable.Get(18232)) ? 1 : 2;
            list_Answer[8].result = GetSlideMaster(1).Contains(LookupStrings.StringTable.Get(21304)) ? 1 : 2;
            list_Answer[9].result = (GetSlideLayoutName(0) == LookupStrings.StringTable.Get(9702)) ? 1 : 2;
            list_Answer[10].result = CheckSlideTextBoxIsTiming(0, 0) ? 1 : 2;
            list_Answer[11].result = CheckSlideTextBoxIsTiming(0, 1) ? 1 : 2;
            // All three shapes on the first slide must return their expected values; the middle
            // shape is compared against a different value than the first and third.
            list_Answer[12].result = (GetTuXingAniminate(0, 1, 1) == LookupStrings.StringTable.Get(21318) && GetTuXingAniminate(0, 2, 1) == LookupStrings.StringTable.Get(21330) && GetTuXingAniminate(0, 3, 1) == LookupStrings.StringTable.Get(21318)) ? 1 : 2;
            list_Answer[13].result = (GetSlideLayoutName(1) == LookupStrings.StringTable.Get(21342)) ? 1 : 2;
            list_Answer[14].result = GetPicCount(2) > 0 ? 1 : 2;
            list_Answer[15].result = (GetTextBoxTextProperties(1, LookupStrings.StringTable.Get(21224), LookupStrings.StringTable.Get(21356)) == LookupStrings.StringTable.Get(21446)) ? 1 : 2;
            // Builds a separator-joined string from a value on each matched node of whatever
            // document xDoc currently holds, which is the one left by the last helper call above
            // that loaded into xDoc. Adding or reordering calls before this point changes which
            // file is read.
            String str = "";
            XmlNodeList xn = xDoc.SelectNodes(LookupStrings.StringTable.Get(21474), NamespaceManager);
            foreach (XmlNode xnn in xn)
            {
                // The try sits inside the loop, so a node lacking the looked-up child is skipped
                // on its own and the remaining nodes are still collected.
                try
                {
                    str += xnn.SelectSingleNode(LookupStrings.StringTable.Get(21532), NamespaceManager).Value + LookupStrings.StringTable.Get(14364);
                }
                catch
                {
                    continue;
                }
            }
            list_Answer[16].result = str.IndexOf(LookupStrings.StringTable.Get(12612)) >= 0 ? 1 : 2;
            list_Answer[17].result = (GetSlideLayoutName(2) == LookupStrings.StringTable.Get(9796)) ? 1 : 2;
            // Entry 18 has no check of its own; it mirrors the result of entry 17's layout check.
            list_Answer[18].result = list_Answer[17].result;
            // Passes on any non-empty cell text, whatever that text is.
            list_Answer[19].result = GetTableCellText(2, 4, 1) != "" ? 1 : 2;
            list_Answer[20].result = (GetTableCellText(2, 0, 0) == LookupStrings.StringTable.Get(17230)) ? 1 : 2;
            list_Answer[21].result = (GetTableCellText(2, 1, 0) == LookupStrings.StringTable.Get(21600)) ? 1 : 2;
            list_Answer[22].result = (GetTableCellText(2, 2, 1) == LookupStrings.StringTable.Get(21612)) ? 1 : 2;
            list_Answer[23].result = CheckTextInSlide(LookupStrings.StringTable.Get(21622), 5, 0, 0) ? 1 : 2;
            list_Answer[24].result = CheckTextInSlide(LookupStrings.StringTable.Get(21622), 6, 0, 0) ? 1 : 2;
            list_Answer[25].result = CheckTextInSlide(LookupStrings.StringTable.Get(21622), 7, 0, 0) ? 1 : 2;
            list_Answer[26].result = CheckTextInSlide(LookupStrings.StringTable.Get(21622), 8, 0, 0) ? 1 : 2;
            // The result must equal the expected target exactly; GetTextBoxHyperlink resolves the
            // link of the first run on the second slide whose text contains the given string.
            list_Answer[27].result = (GetTextBoxHyperlink(1, LookupStrings.StringTable.Get(21212)) == LookupStrings.StringTable.Get(11304)) ? 1 : 2;
            list_Answer[28].result = (GetTextBoxHyperlink(1, LookupStrings.StringTable.Get(21622)) == LookupStrings.StringTable.Get(11368)) ? 1 : 2;
            list_Answer[29].result = (GetTextBoxHyperlink(1, LookupStrings.StringTable.Get(21634)) == LookupStrings.StringTable.Get(20968)) ? 1 : 2;
            list_Answer[30].result = (GetSmartArtName(10) == LookupStrings.StringTable.Get(21646)) ? 1 : 2;
            // The compared key is the same one GetSlideLayoutName and GetSlideLayoutInternalTheme
            // return as their fallback, so this passes whenever the name differs from that
            // default.
            list_Answer[31].result = (GetSmartArtName(10) != LookupStrings.StringTable.Get(9526)) ? 1 : 2;
            list_Answer[32].result = (GetSmartArtFormColor(10) != LookupStrings.StringTable.Get(9526)) ? 1 : 2;
            list_Answer[33].result = GetSmartArtInSlide(10, 0, 2).IndexOf(LookupStrings.StringTable.Get(21768)) >= 0 && GetSmartArtInSlide(10, 2, 2).IndexOf(LookupStrings.StringTable.Get(21784)) >= 0 ? 1 : 2;
            list_Answer[34].result = GetanimEffectInSlide(10).Contains(LookupStrings.StringTable.Get(21796)) ? 1 : 2;
            list_Answer[35].result = (GetanimEffectAniInSlide(10,2) == LookupStrings.StringTable.Get(20914)) ? 1 : 2;
            list_Answer[36].result = CheckNoteTextInSlide(10).IndexOf(LookupStrings.StringTable.Get(21838)) >= 0 && CheckNoteTextInSlide(10).IndexOf(LookupStrings.StringTable.Get(21870)) >= 0 ? 1 : 2;
            list_Answer[37].result = GetThemeName(13).IndexOf(LookupStrings.StringTable.Get(21896)) >= 0 ? 1 : 2;
            list_Answer[38].result = CheckTextInSlide(LookupStrings.StringTable.Get(21910), 12, 0, 0) ? 1 : 2;
            // Entries 40 and 41 are computed before 39 and 42 because those two copy them just
            // below. Moving the copies above this point would copy whatever results the entries
            // held before.
            list_Answer[40].result = GetTuXing(4, 1, LookupStrings.StringTable.Get(21922)).IndexOf(LookupStrings.StringTable.Get(21168)) >= 0 ? 1 : 2;
            list_Answer[41].result = GetTuXing(11, 1, LookupStrings.StringTable.Get(21922)).IndexOf(LookupStrings.StringTable.Get(21168)) >= 0 ? 1 : 2;
            list_Answer[39].result = list_Answer[40].result;
            list_Answer[42].result = list_Answer[41].result;
            // Each of these passes when the returned text contains the same string that was passed
            // in as the third argument.
            list_Answer[43].result = GetTuXing(2, 0, LookupStrings.StringTable.Get(21922)).IndexOf(LookupStrings.StringTable.Get(21922)) >= 0 ? 1 : 2;
            list_Answer[44].result = GetTuXing(5, 0, LookupStrings.StringTable.Get(21922)).IndexOf(LookupStrings.StringTable.Get(21922)) >= 0 ? 1 : 2;
            list_Answer[45].result = GetTuXing(10, 0, LookupStrings.StringTable.Get(21922)).IndexOf(LookupStrings.StringTable.Get(21922)) >= 0 ? 1 : 2;
            // Starts as a pass and is lowered to 2 by the first slide whose transition count is 0.
            // With zero slides the loop never runs and the entry stays 1.
            list_Answer[46].result = 1;
            for (int i = 0; i < l_Slide.Count; i++)
            {
                // GetTransition takes a 1-based slide number because 0 means all slides, so
                // the 0-based i is converted to a slide number here.
                if (GetTransition(i + 1) < 1) {
                    // One slide without a transition is enough to fail the entry, so the scan
                    // stops here.
                    list_Answer[46].result = 2;
                    break;
                }
            }

            // Requires exactly 13 slides; a count of 12 or 14 both fail.
            list_Answer[47].result = l_Slide.Count == 13 ? 1 : 2;
        }
        /// <summary>
        /// sildeId is a 0-based index into l_Slide. Load runs before the try, so a bad index or
        /// unreadable slide file throws to the caller. A missing node inside the slide makes .Value
        /// throw, and the catch turns that into false. Returns true only when the value equals the
        /// looked-up string exactly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ShowOrHide(int sildeId)
        {
            xDoc.Load(PresentationPath + LookupStrings.StringTable.Get(9688) + l_Slide[sildeId].slide.fileName);
            try
            {
                String hidd = xDoc.SelectSingleNode(LookupStrings.StringTable.Get(21936), NamespaceManager).Value;
                if (hidd == LookupStrings.StringTable.Get(21964))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }

        }
        /// <summary>
        /// A flag of 3 scans only l_Slide[2]; a flag of 0 or below scans every slide. Each value is
        /// appended with a separator after it, so values a and b give a+sep+b+sep with a trailing
        /// separator, and no matches give "". The catch wraps a whole slide, so one matched node
        /// without the looked-up child drops that node and every later node of the same slide,
        /// while the next slide is still read. A flag above l_Slide.Count makes the indexer throw
        /// inside the try, so the result is "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        //收集每个幻灯片的动画
        public static String GetAnimationsIndex(int flag)
        {
            String result = "";
            int start, end;
            if (flag > 0)
            {
                start = flag - 1;
                end = flag;
            }
            else
            {
                start = 0;
                end = l_Slide.Count;
            }
            for (int i = start; i < end; i++)
            {
                try
                {
                    xDoc.Load(PresentationPath + LookupStrings.StringTable.Get(9688) + l_Slide[i].slide.fileName);
                    XmlNodeList xnodelst = xDoc.SelectNodes(LookupStrings.StringTable.Get(21970), NamespaceManager);
                    foreach (XmlNode xnode in xnodelst)
                    {
                        string str=xnode.SelectSingleNode(LookupStrings.StringTable.Get(22132), NamespaceManager).Value;
                        result += str+LookupStrings.StringTable.Get(14364);
                    }

                }
                catch
                {
                    continue;
                }
            }
            return result;
        }
        /// <summary>
        /// Sums the number of matched nodes per slide over the same flag range. A slide whose file
        /// fails to load adds nothing, so a result of 0 cannot tell a slide with no matches from an
        /// unreadable one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetAnimationsCount(int flag)
        {
            int result = 0;
            int start, end;
            if (flag > 0)
            {
                start = flag - 1;
                end = flag;
            }
            else
            {
                start = 0;
                end = l_Slide.Count;
            }
            for (int i = start; i < end; i++)
            {
                try
                {
                    xDoc.Load(PresentationPath + LookupStrings.StringTable.Get(9688) + l_Slide[i].slide.fileName);
                    #region 动画数量
                    XmlNodeList xnodelst = xDoc.SelectNodes(LookupStrings.StringTable.Get(22358), NamespaceManager);
                    result += xnodelst.Count;
                    #endregion
                }
                catch
                {
                    continue;
                }
            }
            return result;
        }
        /// <summary>
        /// Adds the counts of two separate queries for each slide in the flag range, so one match
        /// from either query gives a total of 1. Judg29 treats any total below 1 for a single slide
        /// as a failed transition check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetTransition(int flag)
        {
            int result = 0;
            int start, end;
            if (flag > 0)
            {
                start = flag - 1;
                end = flag;
            }
            else
            {
                start = 0;
                end = l_Slide.Count;
            }
            for (int i = start; i < end; i++)
            {
                try
                {
                    xDoc.Load(PresentationPath + LookupStrings.StringTable.Get(9688) + l_Slide[i].slide.fileName);
                    XmlNodeList xnodelst = xDoc.SelectNodes(LookupStrings.StringTable.Get(22458), NamespaceManager);
                    result += xnodelst.Count;

                    xnodelst = xDoc.SelectNodes(LookupStrings.StringTable.Get(22514), NamespaceManager);
                    result += xnodelst.Count;
                }
                catch
                {
                    continue;
                }
            }
            return result;
        }
        /// <summary>
        /// Uses the same flag range rules and adds the count of one query per slide; slides that
        /// fail to load count as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetHyperlinkCount(int flag)
        {
            int result = 0;
            int start, end;
            if (flag > 0)
            {
                start = flag - 1;
                end = flag;
            }
            else
            {
                start = 0;
                end = l_Slide.Count;
            }
            for (int i = start; i < end; i++)
            {
                try
                {
                    xDoc.Load(PresentationPath + LookupStrings.StringTable.Get(9688) + l_Slide[i].slide.fileName);
                    #region 超链接总数
                    XmlNodeList xnodelst = xDoc.SelectNodes(LookupStrings.StringTable.Get(22556), NamespaceManager);
                    result += xnodelst.Count;
                    #endregion
                }
                catch
                {
                    continue;
                }
            }
            return result;
        }
        /// <summary>
        /// Declares its own local XmlDocument, so unlike the other readers it leaves the shared
        /// xDoc untouched. It reads an id from each matched shape on the 0-based slide, loads a
        /// companion file whose path is derived from the slide's file name, and returns the value
        /// of the entry keyed by that id. The search stops at the first shape whose id resolves. If
        /// no id resolves, the last id read is returned unresolved, or "" when no shape yielded
        /// one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String GetHyperlinkInPic(int slideID)
        {
            String result = "";
            string id = "";
            bool found = false;
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(PresentationPath + LookupStrings.StringTable.Get(9688) + l_Slide[slideID].slide.fileName);
            XmlNodeList xl = xDoc.SelectNodes(LookupStrings.StringTable.Get(21474), NamespaceManager);
            foreach (XmlNode xnode in xl)
            {
                try
                {
                    id = xnode.SelectSingleNode(LookupStrings.StringTable.Get(22686), NamespaceManager).Value;
                    // Keeps the file name up to and including the last looked-up separator,
                    // inserts a fixed segment, then appends the tail from that separator onward
                    // plus a fixed suffix. With placeholders, d+sep+n becomes
                    // d+sep+segment+sep+n+suffix. If the separator is absent, LastIndexOf gives
                    // -1, the tail Substring throws, and the catch skips this shape.
                    string fileName = l_Slide[slideID].slide.fileName.Substring(0, l_Slide[slideID].slide.fileName.LastIndexOf(LookupStrings.StringTable.Get(8692)) + 1);
                    fileName = fileName + LookupStrings.StringTable.Get(22774) + l_Slide[slideID].slide.fileName.Substring(l_Slide[slideID].slide.fileName.LastIndexOf(LookupStrings.StringTable.Get(8692)), l_Slide[slideID].slide.fileName.Length - l_Slide[slideID].slide.fileName.LastIndexOf(LookupStrings.StringTable.Get(8692))) + LookupStrings.StringTable.Get(8738);

                    xDoc.Load(PresentationPath + LookupStrings.StringTable.Get(9688) + fileName);
                    XmlNodeList xll = xDoc.SelectNodes(LookupStrings.StringTable.Get(8432), NamespaceManager);
                    for (int i = 0; i < xll.Count; i++)
                    {
                        // These lookups pass no namespace manager, so the paths they use must
                        // resolve without prefixes.
                        if (xll[i].SelectSingleNode(LookupStrings.StringTable.Get(8520)).Value == id)
                        {
                            id = xll[i].SelectSingleNode(LookupStrings.StringTable.Get(8530)).Value;
                            found = true;
                            break;
                        }
                    }
                    if (found)
                        break;
                }
                catch
                {
                    continue;
                }
            }
            result = id;
            return result;
        }
        /// <summary>
        /// slideID is 0-based. Walks the matched shapes and their sub-nodes and stops at the first
        /// one whose InnerText contains checkText. The match is a substring match, and an empty
        /// checkText matches the first node. From that node it reads an id, loads the companion
        /// file whose path is built as in GetHyperlinkInPic, and replaces the id with the value of
        /// the matching entry. Returns "" when no text matches, and the raw id when no entry
        /// matches. The load goes into the shared xDoc, so the slide document is replaced after the
        /// first match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String GetTextBoxHyperlink(int slideID, String checkText)
        {
            String result = "";
            bool found = false;
            xDoc.Load(PresentationPath + LookupStrings.StringTable.Get(9688) + l_Slide[slideID].slide.fileName);
            XmlNodeList xList = xDoc.SelectNodes(LookupStrings.StringTable.Get(21474), NamespaceManager);
            foreach (XmlNode xn in xList)
            {
                try
                {
                    XmlNodeList xl = xn.SelectNodes(LookupStrings.StringTable.Get(22788), NamespaceManager);
                    foreach (XmlNode xnode in xl)
                    {
                        if (xnode.InnerText.IndexOf(checkText) >= 0)
                        {
                            // found is set before the lookup, so the loops stop after this node
                            // even when no entry in the companion file matches the id.
                            found = true;
                            try
                            {
                                result = xnode.SelectSingleNode(LookupStrings.StringTable.Get(22830), NamespaceManager).Value;
                                string fileName = l_Slide[slideID].slide.fileName.Substring(0, l_Slide[slideID].slide.fileName.LastIndexOf(LookupStrings.StringTable.Get(8692)) + 1);
                                fileName = fileName + LookupStrings.StringTable.Get(22774) + l_Slide[slideID].slide.fileName.Substring(l_Slide[slideID].slide.fileName.LastIndexOf(LookupStrings.StringTable.Get(8692)), l_Slide[slideID].slide.fileName.Length - l_Slide[slideID].slide.fileName.LastIndexOf(LookupStrings.StringTable.Get(8692))) + LookupStrings.StringTable.Get(8738);
                                xDoc.Load(PresentationPath + LookupStrings.StringTable.Get(9688) + fileName);
                                XmlNodeList xll = xDoc.SelectNodes(LookupStrings.StringTable.Get(8432), NamespaceManager);
                                for (int i = 0; i < xll.Count; i++)
                                {
                                    if (xll[i].SelectSingleNode(LookupStrings.StringTable.Get(8520)).Value == result)
                                    {
                                        result = xll[i].SelectSingleNode(LookupStrings.StringTable.Get(8530)).Value;
                                        found = true;
                                        break;
                                    }
                                }


                            }
                            catch
                            {
                                continue;
                            }
                        }
                        if (found)
                            break;
                    }
                     if (found)
                        break;
                }
                catch
                {
                    continue;
                }
            }
            return result;
        }

        /// <summary>
        /// For each slide in the flag range it takes the first relationship of the looked-up type
        /// and loads that file from Common.xmlBasePath rather than PresentationPath. It adds the
        /// file's looked-up value to the list only if the value is not already there, using ordinal
        /// string equality. Returns the number of distinct values, so values A, B and A give 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetLayoutCount(int flag)
        {
            List<string> layouts = new List<string>();
            int start, end;
            if (flag > 0)
            {
                start = flag - 1;
                end = flag;
            }
            else
            {
                start = 0;
                end = l_Slide.Count;
            }
            for (int i = start; i < end; i++)
            {
                try
                {
                    for (int j = 0; j < l_Slide[i].l_Relationships.Count; j++)
                    {
                        if (l_Slide[i].l_Relationships[j].Type == LookupStrings.StringTable.Get(8802))
                        {
                            xDoc.Load(Common.xmlBasePath + LookupStrings.StringTable.Get(9688) + l_Slide[i].l_Relationships[j].fileName);
                            break;
                        }
                    }
                    // A missing node is skipped rather than added as a separate blank entry.
                    if (xDoc.SelectSingleNode(LookupStrings.StringTable.Get(9444), NamespaceManager) != null)
                    {
                        bool found = false;
                        for (int j = 0; j < layouts.Count; j++)
                        {
                            if (xDoc.SelectSingleNode(LookupStrings.StringTable.Get(9444), NamespaceManager).Value == layouts[j])
                            {
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            layouts.Add(xDoc.SelectSingleNode(LookupStrings.StringTable.Get(9444), NamespaceManager).Value);
                        }
                    }
                }
                catch
                {
                    continue;
                }

            }
            return layouts.Count;
        }
        /// <summary>
        /// slideID is 0-based. Loads the first relationship of the looked-up type from
        /// Common.xmlBasePath and returns its value. A bad index, a load error, a missing node or
        /// the absence of such a relationship all return the looked-up default instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String GetSlideLayoutName(int slideID)
        {
            String result = LookupStrings.StringTable.Get(9526);
            try
            {
                for (int j = 0; j < l_Slide[slideID].l_Relationships.Count; j++)
                {
                    if (l_Slide[slideID].l_Relationships[j].Type == LookupStrings.StringTable.Get(8802))
                    {
                        try
                        {
                            xDoc.Load(Common.xmlBasePath + LookupStrings.StringTable.Get(9688) + l_Slide[slideID].l_Relationships[j].fileName);
                            result = xDoc.SelectSingleNode(LookupStrings.StringTable.Get(9444), NamespaceManager).Value;
                            break;
                        }
                        catch
                        {
                            result = LookupStrings.StringTable.Get(9526);
                            break;
                        }

                    }
                }
            }
            catch
            {
                result = LookupStrings.StringTable.Get(9526);
            }

            return result;
        }
        /// <summary>
        /// Follows the same relationship lookup as GetSlideLayoutName but returns the InnerXml of
        /// the first node matched by a different query. When nothing matches, the list indexer
        /// yields null, reading InnerXml throws, and the catch returns the default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String GetSlideLayoutInternalTheme(int slideID)
        {
            String result = LookupStrings.StringTable.Get(9526);
            try
            {
                for (int j = 0; j < l_Slide[slideID].l_Relationships.Count; j++)
                {
                    if (l_Slide[slideID].l_Relationships[j].Type == LookupStrings.StringTable.Get(8802))
                    {
                        try
                        {
                            xDoc.Load(Common.xmlBasePath + LookupStrings.StringTable.Get(9688) + l_Slide[slideID].l_Relationships[j].fileName);
                            result = xDoc.SelectNodes(LookupStrings.StringTable.Get(22904), NamespaceManager)[0].InnerXml;
                            break;
                        }
                        catch
                        {
                            result = LookupStrings.StringTable.Get(9526);
                            break;
                        }

                    }
                }
            }
            catch
            {
                result = LookupStrings.StringTable.Get(9526);
            }
            return result;
        }
        /// <summary>
        /// Returns the value from the first slide in the flag range where the looked-up node
        /// exists, and later slides are not read. For example, flag 0 with the node present only on
        /// slides 2 and 4 returns slide 2's value. If no slide has the node, the result is "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String GetAudioRepeatCount(int flag)
        {
            String result = "";
            String id = "";
            int start, end;
            if (flag > 0)
            {
                start = flag - 1;
                end = flag;
            }
            else
            {
                start = 0;
                end = l_Slide.Count;
            }
            for (int i = start; i < end; i++)
            {
                try
                {
                    xDoc.Load(PresentationPath + LookupStrings.StringTable.Get(9688) + l_Slide[i].slide.fileName);
                    try
                    {
                        XmlNode xnode = xDoc.SelectSingleNode(LookupStrings.StringTable.Get(22956), NamespaceManager);
                        id = xnode.Value;

                    }
                    catch
                    {
                        // The continue skips the break below, so a slide without the node moves
                        // the scan on to the next slide.
                        id = "";
                        continue;
                    }

                }
                catch
                {
                    continue;
                }
                // Reached only after the node was read successfully, so the first hit ends the
                // scan.
                break;

            }
            result = id;
            return result;
        }
    }
}
