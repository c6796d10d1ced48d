/*
 * Reads text and settings out of an unpacked Word package through the shared XmlDocument xDoc, the
 * shared NamespaceManager and the part list l_FileCollection, whose entries pair a relationship id
 * and file type with a Target path under the package's word folder. Several methods reload xDoc
 * with another part (footnotes, a chart, the theme), so later calls read whatever part was loaded
 * last. GetChartText and GetChartValue, for example, read the chart that OpenChartFile or
 * OpenChartTitle left in xDoc. Most failures are caught and turned into "N/A", an empty string or
 * false. The section methods cut the body into sections at paragraphs whose w:pPr holds a w:sectPr
 * and at the body-level w:sectPr.
 */
using System;
using System.IO;
using System.Xml;

namespace SOLSARIA.MyOpenXML
{
    public partial class WordprocessingMLFix
    {
        /// <summary>
        /// get <w:r> tag's text from footnote
        /// </summary>
        /// <param name="footNote"></param>
        /// <returns></returns>
        public static string GetRunTextFootNoteReference(string footNote)
        {
            string runText = "N/A";
            // Paragraphs come from whatever xDoc holds when the method is called, so the caller
            // must load the part that contains the footnote references first.
            XmlNodeList nodes = xDoc.SelectNodes("//w:p", NamespaceManager);
            bool flag = false;
            foreach (XmlNode node in nodes)
            {
                try
                {
                    // Only direct w:r children of each paragraph are examined.
                    XmlNodeList runs = node.SelectNodes(@"w:r", NamespaceManager);
                    foreach (XmlNode run in runs)
                    {
                        try
                        {
                            // A run without w:footnoteReference makes SelectSingleNode return
                            // null, so .Value throws and the empty catch below skips that run.
                            string footnoteRefId = run.SelectSingleNode(@"w:footnoteReference", NamespaceManager).Value;
                            foreach (FileCollection collection in l_FileCollection)
                            {
                                try
                                {
                                    if (collection.fileType == "footnotes")
                                    {
                                        // Loading replaces the whole content of the shared xDoc,
                                        // so after a match is attempted xDoc holds the footnotes
                                        // part, not the document that was being scanned.
                                        xDoc.Load(WordBasePath + @"\word\" + collection.Target);
                                        XmlNodeList footNodes = xDoc.SelectNodes("//w:footnote", NamespaceManager);
                                        foreach (XmlNode footNode in footNodes)
                                        {
                                            try
                                            {
                                                string id = footNode.SelectSingleNode(@"@w:id", NamespaceManager).Value;
                                                if (id == footnoteRefId)
                                                {
                                                    XmlNodeList texts = footNode.SelectNodes(@"w:r/w:t", NamespaceManager);
                                                    foreach (XmlNode text in texts)
                                                    {
                                                        try
                                                        {
                                                            // Matching is a substring test, so the first w:t of
                                                            // the matching footnote that contains footNote
                                                            // anywhere wins and its full text is returned.
                                                            if (text.InnerText.IndexOf(footNote) >= 0)
                                                            {
                                                                runText = text.InnerText;
                                                                // Setting flag makes each enclosing loop break in
                                                                // turn, from the text loop out through the footnote,
                                                                // part, run and paragraph loops.
                                                                flag = true;
                                                                break;
                                                            }
                                                        }
                                                        catch { }
                                                    }
                                                    if (flag) break;
                                                }
                                            }
                                            catch { }
                                        }
                                    }
                                }
                                catch
                                {
                                    // A failure while handling one part entry moves on to the next
                                    // entry instead of abandoning the run.
                                    continue;
                                }
                                if (flag) break;
                            }
                            if (flag) break;
                        }
                        catch { }
                    }
                }
                catch
                {
                    runText = "N/A";
                    continue;
                }
                if (flag) break;
            }
            // Stays "N/A" when no footnote text matched.
            return runText;
        }
        /// <summary>
        /// open chart content file
        /// </summary>
        /// <returns></returns>
        public static string OpenChartFile()
        {
            string fileName = "";
            // Always starts from the main document part, whatever xDoc held before.
            xDoc.Load(WordBasePath + @"\word\document.xml");
            XmlNodeList nodes = xDoc.SelectNodes("//w:p", NamespaceManager);
            bool flag = false;
            foreach (XmlNode node in nodes)
            {
                try
                {
                    // Only an inline drawing whose graphic data is a c:chart is matched;
                    // paragraphs without one throw here and are handled by the catch below.
                    string rId = node.SelectSingleNode(@"w:r/w:drawing/wp:inline/a:graphic/a:graphicData/c:chart/@r:id", NamespaceManager).Value;
                    for (int i = 0; i < l_FileCollection.Count; i++)
                    {
                        if (l_FileCollection[i].rId == rId)
                        {
                            fileName = l_FileCollection[i].Target;
                            // On a match the chart part replaces the document in xDoc, which is
                            // what GetChartText, GetChartValue and JudgeChartStyle later read.
                            xDoc.Load(WordBasePath + @"\word\" + fileName);
                            flag = true;
                            break;
                        }
                    }
                    if (flag) break;
                }
                catch { fileName = "N/A"; }
            }
            // Returns the chart's Target on success, "N/A" when the last failing paragraph set it
            // and no chart matched, or "" when the document has no paragraphs.
            return fileName;
        }
        /// <summary>
        /// get chart title
        /// </summary>
        /// <returns></returns>
        public static string OpenChartTitle()
        {
            string fileName = "";
            // Starts from the main document part, the same way as OpenChartFile.
            xDoc.Load(WordBasePath + @"\word\document.xml");
            XmlNodeList nodes = xDoc.SelectNodes("//w:p", NamespaceManager);
            bool flag = false;
            foreach (XmlNode node in nodes)
            {
                try
                {
                    string rId = node.SelectSingleNode(@"w:r/w:drawing/wp:inline/a:graphic/a:graphicData/c:chart/@r:id", NamespaceManager).Value;
                    for (int i = 0; i < l_FileCollection.Count; i++)
                    {
                        if (l_FileCollection[i].rId == rId)
                        {
                            fileName = l_FileCollection[i].Target;
                            xDoc.Load(WordBasePath + @"\word\" + fileName);
                            // Only the first a:t under the title is read, so a title split across
                            // several runs yields only its first piece. A chart with no title
                            // throws here before flag is set, so fileName becomes "N/A" and the
                            // loop goes on with later paragraphs.
                            fileName = xDoc.SelectSingleNode(@"c:chartSpace/c:chart/c:title//a:t", NamespaceManager).InnerText;
                            flag = true;
                            break;
                        }
                    }
                    if (flag) break;
                }
                catch { fileName = "N/A"; }
            }
            // On success xDoc is left holding the chart part, as with OpenChartFile.
            return fileName;
        }

        /// <summary>
        /// get chart text
        /// </summary>
        /// <param name="flag">0-series name; 1-categoty name; 2-series value</param>
        /// <returns></returns>
        public static string GetChartText(int flag)
        {
            // Expects a chart part to be loaded into xDoc already, for example by OpenChartFile.
            string text = "";
            try
            {
                XmlNodeList nodes = xDoc.SelectNodes("//c:ser", NamespaceManager);
                if (nodes.Count == 0) nodes = xDoc.SelectNodes("//c:scatterChart/c:ser", NamespaceManager);
                if (nodes.Count == 0) nodes = xDoc.SelectNodes("//c:lineChart/c:ser", NamespaceManager);
                if (nodes.Count == 0) nodes = xDoc.SelectNodes("//c:areaChart/c:ser", NamespaceManager);
                // Only the first series is read. With no series nodes[0] is null, so this call
                // throws and the result is "N/A". For a flag other than 0, 1 or 2, nodes stays the
                // series list and each series's direct c:v child is read instead.
                if (flag == 0) nodes = nodes[0].SelectNodes(@"c:tx/c:strRef/c:strCache/c:pt", NamespaceManager);
                else if (flag == 1) nodes = nodes[0].SelectNodes(@"c:cat/c:strRef/c:strCache/c:pt", NamespaceManager);
                else if (flag == 2) nodes = nodes[0].SelectNodes(@"c:val/c:numRef/c:numCache/c:pt", NamespaceManager);
                foreach (XmlNode node in nodes)
                {
                    try
                    {
                        // Each cached point value is followed by a comma, so a series named by the
                        // points "A" and "B" gives "A,B," with a trailing comma; a point without
                        // c:v adds nothing.
                        text = text + node.SelectSingleNode(@"c:v", NamespaceManager).InnerText + ",";
                    }
                    catch { }
                }
            }
            catch { text = "N/A"; }
            return text;
        }

        /// <summary>
        /// get chart number-value
        /// </summary>
        /// <returns></returns>
        public static string GetChartValue()
        {
            string text = "";
            try
            {
                // Unlike GetChartText with flag 2, this collects the cached values of every series
                // in the chart, not just the first.
                XmlNodeList nodes = xDoc.SelectNodes("//c:val/c:numRef/c:numCache/c:pt", NamespaceManager);
                foreach (XmlNode node in nodes)
                {
                    try
                    {
                        // Values are joined in document order across series: points 1 and 2 in the
                        // first series and 3 in the second give "1,2,3,".
                        text = text + node.SelectSingleNode(@"c:v", NamespaceManager).InnerText + ",";
                    }
                    catch { }
                }
            }
            catch { text = "N/A"; }
            return text;
        }

        /// <summary>
        /// judge chart style
        /// </summary>
        /// <returns></returns>
        public static string JudgeChartStyle()
        {
            string result = "N/A";
            try
            {
                // Loads the first chart into xDoc; if no chart is found xDoc still holds
                // document.xml, the lookup below finds nothing and the result is "N/A".
                OpenChartFile();
                XmlNode node = xDoc.SelectSingleNode("//c:chartSpace/c:roundedCorners/@val", NamespaceManager);
                // A chart part without c:roundedCorners returns null here, so .Value throws and
                // the result is "N/A".
                result = node.Value;
            }
            catch { result = "N/A"; }
            return result;
        }

        /// <summary>
        /// get sdt element's <w:t> value
        /// </summary>
        /// <returns></returns>
        public static string GetsdtContentCode()
        {
            string text = "";
            try
            {
                // Reads every content-control body in whatever part xDoc currently holds.
                XmlNodeList nodes = xDoc.SelectNodes("//w:sdtContent", NamespaceManager);
                foreach (XmlNode node in nodes)
                {
                    XmlNodeList runs = node.SelectNodes(@"w:r", NamespaceManager);
                    foreach (XmlNode run in runs)
                    {
                        try
                        {
                            // text is overwritten rather than appended, so the result is the w:t
                            // of the last direct run that has one, across all content controls;
                            // runs without w:t leave the previous value.
                            text = run.SelectSingleNode(@"w:t", NamespaceManager).InnerText;
                        }
                        catch { }
                    }
                }
            }
            catch { text = "N/A"; }
            return text;
        }

        /// <summary>
        /// get document's all paragraph fields' codes
        /// </summary>
        /// <returns></returns>
        public static string GetParagraphFieldCodes()
        {
            // Builds a string in which each field starts with a comma, its instruction text and
            // result text follow, and it ends with a semicolon.
            string result = "";
            bool flag = false;
            try
            {
                XmlNodeList nodes = xDoc.SelectNodes(@"//w:p", NamespaceManager);
                foreach (XmlNode node in nodes)
                {
                    XmlNodeList runs = node.SelectNodes(@"w:r", NamespaceManager);
                    foreach (XmlNode run in runs)
                    {
                        try
                        {
                            // A run without a w:fldChar throws on .Value, and the empty catch lets
                            // the run fall through to the next checks.
                            if (run.SelectSingleNode(@"w:fldChar/@w:fldCharType", NamespaceManager).Value == "begin")
                            {
                                result = result + ",";
                                // A new field begins in instruction mode, so w:t text is not
                                // collected until the separate marker.
                                flag = false;
                                continue;
                            }
                        }
                        catch { }
                        try
                        {
                            if (run.SelectSingleNode(@"w:fldChar/@w:fldCharType", NamespaceManager).Value == "separate")
                            {
                                // After the separate marker the following runs are the field's
                                // displayed result, collected in the last block.
                                flag = true;
                                continue;
                            }
                        }
                        catch { }
                        try
                        {
                            // Instruction text is appended whether or not flag is set.
                            result = result + run.SelectSingleNode(@"w:instrText", NamespaceManager).InnerText;
                        }
                        catch { }
                        try
                        {
                            if (run.SelectSingleNode(@"w:fldChar/@w:fldCharType", NamespaceManager).Value == "end")
                            {
                                result = result + ";";
                                // Runs after the field end are plain text, not field result.
                                flag = false;
                                continue;
                            }
                        }
                        catch { }
                        try
                        {
                            // Traced example: runs begin, instrText " PAGE ", separate, t "3", end
                            // give ", PAGE 3;". Because flag is reset only at begin and end, a
                            // field that spans paragraphs keeps collecting result text across
                            // them.
                            if (flag)
                                result = result + run.SelectSingleNode(@"w:t", NamespaceManager).InnerText;
                        }
                        catch { }
                    }
                }
            }
            catch { result = "N/A"; }
            return result;
        }

        /// <summary>
        /// get theme's text
        /// </summary>
        /// <returns></returns>
        public static string GetTheme()
        {
            string result = "";
            // Each entry reads the theme name from whatever xDoc holds, but only theme entries
            // reload xDoc first. The first successful read ends the loop.
            foreach (FileCollection collection in l_FileCollection)
            {
                try
                {
                    if (collection.fileType == "theme")
                    {
                        xDoc.Load(WordBasePath + @"\word\" + collection.Target);
                    }
                    result = xDoc.SelectSingleNode(@"a:theme/@name", NamespaceManager).Value;
                    break;
                }
                catch
                {
                    // A failed read leaves "N/A" and tries the next entry; an empty part list
                    // returns "".
                    result = "N/A";
                }
            }
            return result;
        }
        /// <summary>
        /// judge if file exists
        /// </summary>
        /// <returns></returns>
        public static bool FindFile(string fileName)
        {
            bool result = false;
            try
            {
                // Resolves fileName against the folder of wordFileName, keeping the trailing
                // backslash: "C:\docs\a.docx" with "b.png" checks "C:\docs\b.png". With no
                // backslash LastIndexOf gives -1, the prefix is empty, and fileName is checked as
                // given.
                result = File.Exists(wordFileName.Substring(0, wordFileName.LastIndexOf(@"\") + 1) + fileName);
            }
            catch
            {
                // Any exception, such as a null wordFileName, is reported as not found.
                result = false;
            }
            return result;
        }
        /// <summary>
        /// read sections
        /// </summary>
        public static void ReadSections()
        {
            // l_sections is rebuilt from scratch on every call.
            l_sections.Clear();
            string text = "";
            // The union returns body paragraphs and the body-level w:sectPr in document order. A
            // w:sectPr inside a paragraph's w:pPr is found through its paragraph.
            XmlNodeList nodes = xDoc.SelectNodes(@"//w:body/w:sectPr|//w:body/w:p", NamespaceManager);
            for (int i = 0; i < nodes.Count; i++)
            {
                if (nodes[i].Name == "w:p")
                {
                    // Recorded numbers are positions in the union node list, not paragraph counts.
                    // Nodes p0, p1 (with w:sectPr), p2, sectPr give the entries "0,1," and "2,".
                    text = text + i.ToString() + ",";
                    if (nodes[i].SelectSingleNode(@"w:pPr/w:sectPr", NamespaceManager) != null)
                    {
                        // The paragraph holding the section break is included in the section it
                        // ends.
                        l_sections.Add(text);
                        text = "";
                    }
                }
                else if (nodes[i].Name == "w:sectPr")
                {
                    // The body-level w:sectPr closes the last section, adding an empty entry when
                    // no paragraph follows the previous break.
                    l_sections.Add(text);
                    text = "";
                }
            }
        }
        /// <summary>
        /// get total sections
        /// </summary>
        /// <returns></returns>
        public static int GetTotalSections()
        {
            int sections = 0;
            // Like ReadSections, this counts a section end for a paragraph carrying
            // w:pPr/w:sectPr and for the body-level w:sectPr.
            XmlNodeList nodes = xDoc.SelectNodes(@"//w:body/w:sectPr|//w:body/w:p", NamespaceManager);
            foreach (XmlNode node in nodes)
            {
                if (node.Name == "w:p")
                {
                    if (node.SelectSingleNode(@"w:pPr/w:sectPr", NamespaceManager) != null)
                    {
                        // The example used for ReadSections (p0, p1 with w:sectPr, p2, sectPr)
                        // counts 2 sections.
                        sections += 1;
                    }
                }
                else if (node.Name == "w:sectPr")
                {
                    sections += 1;
                }
            }
            return sections;
        }
        /// <summary>
        /// find the text of 'sectionIndex' section
        /// </summary>
        /// <param name="sectionIndex">index</param>
        /// <returns></returns>
        public static string FindTextInSection(int sectionIndex)
        {
            // Collects the text of the paragraphs in the section numbered sectionIndex, counting
            // from 0, in the same section order as ReadSections.
            string text = "";
            int index = 0;
            XmlNodeList nodes = xDoc.SelectNodes(@"//w:body/w:sectPr|//w:body/w:p", NamespaceManager);
            foreach (XmlNode node in nodes)
            {
                if (node.Name == "w:p")
                {
                    try
                    {
                        XmlNodeList childNodes = node.SelectNodes(@"*", NamespaceManager);
                        for (int i = 0; i < childNodes.Count; i++)
                        {
                            // Only the first w:t of each direct run is taken, so a run holding
                            // several w:t elements contributes only the first.
                            if (childNodes[i].Name == @"w:r")
                            {
                                try
                                {
                                    text += childNodes[i].SelectSingleNode(@"w:t", NamespaceManager).InnerText;
                                }
                                catch { }
                            }
                            // Runs nested in a w:bdo element are read the same way, in their place
                            // among the paragraph's children.
                            if (childNodes[i].Name == @"w:bdo")
                            {
                                XmlNodeList wnodes = childNodes[i].SelectNodes(@"w:r", NamespaceManager);
                                foreach (XmlNode wnode in wnodes)
                                {
                                    try
                                    {
                                        text += wnode.SelectSingleNode(@"w:t", NamespaceManager).InnerText;
                                    }
                                    catch { }
                                }
                            }
                        }
                    }
                    catch { continue; }
                    // The paragraph ending a section is checked after its own text is added, so
                    // that text belongs to the section it closes.
                    if (node.SelectSingleNode(@"w:pPr/w:sectPr", NamespaceManager) != null)
                    {
                        if (index == sectionIndex)
                        {
                            break;
                        }
                        else
                        {
                            index += 1;
                            // Text from earlier sections is dropped once their break is passed.
                            text = "";
                        }
                    }
                }
                else if (node.Name == "w:sectPr" && index == sectionIndex)
                {
                    break;
                }
            }
            // An index past the last section, or a negative one, never matches, so the result is
            // "". With the earlier example, index 1 returns p2's text and index 5 returns "".
            if (index != sectionIndex) text = "";
            return text;
        }
    }
}
