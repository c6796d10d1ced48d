/*
 * Reads formatting of WordprocessingML paragraphs and runs from the shared static xDoc and from
 * word/styles.xml under WordBasePath. The two text-lookup methods find the first run or paragraph
 * whose text contains a given string. They resolve a font, size, alignment, highlight or bold
 * value by falling back from direct properties, to paragraph-mark properties, to the paragraph's
 * style through GetParagraphAttributeBypStyle, and then to GetParagraphAttributeDefaults. The
 * style readers reload styles.xml on every call and pick what to read by a numeric flag. A missing
 * node shows up as an exception from .Value on a null SelectSingleNode result, and empty catch
 * blocks turn that into the next fallback.
 */
using System;
using System.Xml;
using System.Runtime.CompilerServices;
using System.Data.SQLite;
using System.Windows.Forms;

namespace SOLSARIA.MyOpenXML
{
    public partial class WordprocessingMLFix
    {
        /// <summary>
        /// Returns "1" as soon as two w:p elements with no child nodes occur back to back in
        /// document order, otherwise "". Only flag 0 runs the check; any other flag leaves the
        /// counter at zero and gives "". Example: paragraphs [empty, text, empty, empty] move num
        /// through 1, 0, 1, 2, and the result is "1". An exception from the query also yields "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CheckParagraphHasNone(int flag)
        {
            string result = "";
            bool flag1 = false;
            int num = 0;
            try
            {
                // //w:p selects paragraphs at any depth in xDoc, in document order.
                XmlNodeList xmlNodeLists = xDoc.SelectNodes("//w:p", NamespaceManager);
                foreach (XmlNode xmlNodes in xmlNodeLists)
                {
                    int num2 = flag;
                    if (num2 == 0)
                    {
                        // A paragraph holding even an empty w:pPr counts as non-empty and resets
                        // the count of consecutive empty paragraphs.
                        if (xmlNodes.ChildNodes.Count != 0)
                        {
                            num = 0;
                        }
                        else
                        {
                            num++;
                            // Testing for equality is enough because the loop stops as soon as
                            // this fires.
                            if (num == 2)
                            {
                                flag1 = true;
                                result = "1";
                            }
                        }
                    }
                    if (flag1)
                    {
                        break;
                    }
                }
            }
            catch
            {
                result = "";
            }
            return result;
        }

        /// <summary>
        /// Returns the first l_Style entry containing the exact text &lt;w:pStyle
        /// w:val="styleID"/&gt;, or "" when none does. This is a plain substring search, so the
        /// entry must spell the element with this spacing, quoting and self-closing form. The
        /// closing quote in the pattern keeps "Heading1" from matching an entry for "Heading10".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetStyleNames(string styleID)
        {
            string str = "";
            for (int i = 0; i < WordprocessingMLFix.l_Style.Count; i++)
            {
                string str1 = string.Concat("<w:pStyle w:val=\"", styleID, "\"/>");
                if (WordprocessingMLFix.l_Style[i].IndexOf(str1) >= 0)
                {
                    str = WordprocessingMLFix.l_Style[i];
                    break;
                }
            }
            return str;
        }

        /// <summary>
        /// Same substring search as GetStyleNames, but for &lt;w:rStyle w:val="rStyle"/&gt; markup.
        /// It returns the first matching l_Style entry, or "" when none matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetStyleNamesByrStyle(string rStyle)
        {
            string str = "";
            for (int i = 0; i < WordprocessingMLFix.l_Style.Count; i++)
            {
                string str1 = string.Concat("<w:rStyle w:val=\"", rStyle, "\"/>");
                if (WordprocessingMLFix.l_Style[i].IndexOf(str1) >= 0)
                {
                    str = WordprocessingMLFix.l_Style[i];
                    break;
                }
            }
            return str;
        }

        /// <summary>
        /// Finds the first run that contains checkText and reports one property, chosen by flag.
        /// Flag 0 gives the east-Asian font and size as "font,size", and flag 2 gives the ASCII
        /// font and size. Flag 1 gives the paragraph's justification, flag 3 the run's highlight,
        /// and flag 4 gives "1" when the run has w:rPr/w:b. Each run is tested alone, so text split
        /// across runs is not found. Any other flag returns "" after a match. No match, or a failed
        /// paragraph query, also gives "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTextInParagraphAttribute(string checkText, byte flag)
        {
            string str = "";
            string str2 = "";
            bool flag1 = false;
            try
            {
                XmlNodeList xmlNodeLists = WordprocessingMLFix.xDoc.SelectNodes("//w:p", WordprocessingMLFix.NamespaceManager);
                foreach (XmlNode xmlNodeList in xmlNodeLists)
                {
                    // Only runs that are direct children of the paragraph are scanned; runs nested
                    // in other elements under w:p are skipped.
                    XmlNodeList xmlNodeLists1 = xmlNodeList.SelectNodes("w:r", WordprocessingMLFix.NamespaceManager);
                    foreach (XmlNode xmlNodes in xmlNodeLists1)
                    {
                        try
                        {
                            // An empty checkText matches the first run, because IndexOf("")
                            // returns 0.
                            if (xmlNodes.InnerText.IndexOf(checkText) < 0)
                            {
                                continue;
                            }
                            // Set before any property is read, so the outer loop stops after this
                            // paragraph even if a read throws and the per-run catch moves on to
                            // later runs.
                            flag1 = true;
                            if (flag == 0 || flag == 2)
                            {
                                // Flag 0 reads the w:eastAsia attribute and flag 2 the w:ascii
                                // attribute of the first w:rFonts.
                                string str3 = "w:eastAsia";
                                if (flag == 2)
                                {
                                    str3 = "w:ascii";
                                }
                                try
                                {
                                    // A missing w:rPr, w:rFonts or attribute makes
                                    // SelectSingleNode return null, so .Value throws. The empty
                                    // catch leaves str2 as "", which lets the next fallback run.
                                    str2 = xmlNodes.SelectSingleNode(string.Concat("w:rPr/w:rFonts[1]/@", str3), WordprocessingMLFix.NamespaceManager).Value;
                                }
                                catch
                                {
                                }
                                // Second source: the paragraph mark's run properties in
                                // w:pPr/w:rPr.
                                if (str2.Length == 0)
                                {
                                    try
                                    {
                                        str2 = xmlNodeList.SelectSingleNode(string.Concat("w:pPr/w:rPr/w:rFonts[1]/@", str3), WordprocessingMLFix.NamespaceManager).Value;
                                    }
                                    catch
                                    {
                                    }
                                }
                                // Third source: the paragraph style's w:pPr/w:rPr fonts in
                                // styles.xml, read with style flag 5 for east-Asian and 6 for
                                // ASCII.
                                if (str2.Length == 0)
                                {
                                    try
                                    {
                                        str2 = xmlNodeList.SelectSingleNode("w:pPr/w:pStyle/@w:val", WordprocessingMLFix.NamespaceManager).Value;
                                        str2 = WordprocessingMLFix.GetParagraphAttributeBypStyle(str2, (flag == 0 ? (byte)5 : (byte)6));
                                    }
                                    catch
                                    {
                                    }
                                }
                                // Last resort: the document defaults, with index 0 requested for
                                // the ASCII case and 1 for the east-Asian case.
                                if (str2.Equals("") || str2.Length == 0)
                                {
                                    try
                                    {
                                        if (flag == 2)
                                        {
                                            str2 = WordprocessingMLFix.GetParagraphAttributeDefaults(0);
                                        }
                                        else if (flag == 0)
                                        {
                                            str2 = WordprocessingMLFix.GetParagraphAttributeDefaults(1);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                // The comma is appended even when every font source gave "", so
                                // the result can start with ",".
                                str = string.Concat(str2, ",");
                                str2 = "";
                                try
                                {
                                    // w:sz is in half-points, so 24 means 12 pt. Example: run font
                                    // "F", no run w:sz, and a paragraph mark with w:sz w:val="28"
                                    // give "F,28".
                                    str2 = xmlNodes.SelectSingleNode("w:rPr/w:sz/@w:val", WordprocessingMLFix.NamespaceManager).Value;
                                }
                                catch
                                {
                                }
                                if (str2.Length == 0)
                                {
                                    try
                                    {
                                        str2 = xmlNodeList.SelectSingleNode("w:pPr/w:rPr/w:sz/@w:val", WordprocessingMLFix.NamespaceManager).Value;
                                    }
                                    catch
                                    {
                                    }
                                }
                                if (str2.Length == 0)
                                {
                                    try
                                    {
                                        str2 = xmlNodeList.SelectSingleNode("w:pPr/w:pStyle/@w:val", WordprocessingMLFix.NamespaceManager).Value;
                                        // Style flag 0 reads the style's own w:rPr/w:sz, not its
                                        // w:pPr/w:rPr as the font lookup does, and gives "" when
                                        // that is absent.
                                        str2 = WordprocessingMLFix.GetParagraphAttributeBypStyle(str2, 0);
                                    }
                                    catch
                                    {
                                    }
                                }
                                // Both font flags ask the defaults for index 2 to get the size.
                                if (str2.Length == 0)
                                {
                                    try
                                    {
                                        if (flag == 2)
                                        {
                                            str2 = WordprocessingMLFix.GetParagraphAttributeDefaults(2);
                                        }
                                        else if (flag == 0)
                                        {
                                            str2 = WordprocessingMLFix.GetParagraphAttributeDefaults(2);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                str = string.Concat(str, str2);
                            }
                            else if (flag == 1)
                            {
                                try
                                {
                                    // Justification comes from the paragraph, even though the
                                    // match was made on a run.
                                    str = xmlNodeList.SelectSingleNode("w:pPr/w:jc/@w:val", WordprocessingMLFix.NamespaceManager).Value;
                                }
                                catch
                                {
                                    str = "";
                                }
                                if (str.Length == 0)
                                {
                                    try
                                    {
                                        str = xmlNodeList.SelectSingleNode("w:pPr/w:pStyle/@w:val", WordprocessingMLFix.NamespaceManager).Value;
                                        // Style flag 11 can return the literal 宋体 instead of a
                                        // justification value when the style has no w:jc and no
                                        // usable w:link, so callers may receive that literal.
                                        str = WordprocessingMLFix.GetParagraphAttributeBypStyle(str, 11);
                                    }
                                    catch
                                    {
                                        // The paragraph has no w:pStyle, so the result stays ""
                                        // and the next run is tried. flag1 is already set, so the
                                        // outer loop still stops after this paragraph.
                                        str = "";
                                        continue;
                                    }
                                }
                            }
                            else
                            {
                                if (flag == 3)
                                {
                                    try
                                    {
                                        str = xmlNodes.SelectSingleNode("w:rPr/w:highlight/@w:val", WordprocessingMLFix.NamespaceManager).Value;
                                    }
                                    catch
                                    {
                                        str = "";
                                    }
                                }
                                if (flag == 4)
                                {
                                    try
                                    {
                                        // Any w:b element counts, whatever its w:val, so <w:b
                                        // w:val="0"/> also yields "1".
                                        str = (xmlNodes.SelectNodes("w:rPr/w:b", WordprocessingMLFix.NamespaceManager).Count > 0 ? "1" : "");
                                    }
                                    catch
                                    {
                                        str = "";
                                    }
                                }
                            }
                            // Only the first matching run is reported.
                            break;
                        }
                        catch
                        {
                        }
                    }
                    if (flag1)
                    {
                        break;
                    }
                }
            }
            catch
            {
                // A failure in the paragraph query discards any partial result.
                str = "";
            }
            return str;
        }

        /// <summary>
        /// Works like GetTextInParagraphAttribute but matches on a whole paragraph's text and reads
        /// only paragraph-level settings. Flag 0 gives the east-Asian font and size, flag 1 the
        /// ASCII font and size, and flag 2 the justification. Font and size fall back from
        /// w:pPr/w:rPr, to the paragraph style, to GetParagraphAttributeDefaults, and the result
        /// has the form "font,size". The first matching paragraph ends the search. The exception is
        /// flag 2 when that paragraph has neither w:jc nor w:pStyle; then the next matching
        /// paragraph is tried.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTextInParagraphParagraphAttribute(string checkText, byte flag)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            try
            {
                XmlNodeList xmlNodeLists = WordprocessingMLFix.xDoc.SelectNodes("//w:p", WordprocessingMLFix.NamespaceManager);
                foreach (XmlNode xmlNodeList in xmlNodeLists)
                {
                    // InnerText joins the text of every descendant, so a phrase split over several
                    // runs still matches.
                    if (xmlNodeList.InnerText.IndexOf(checkText) < 0)
                    {
                        continue;
                    }
                    if (flag == 0 || flag == 1)
                    {
                        str3 = "w:eastAsia";
                        if (flag == 1)
                        {
                            str3 = "w:ascii";
                        }
                        try
                        {
                            str2 = xmlNodeList.SelectSingleNode(string.Concat("w:pPr/w:rPr/w:rFonts[1]/@", str3), WordprocessingMLFix.NamespaceManager).Value;
                        }
                        catch
                        {
                        }
                        // With no direct font, the font is taken from the paragraph style's
                        // w:pPr/w:rPr through style flag 5 or 6.
                        if (str2.Length == 0)
                        {
                            try
                            {
                                str2 = xmlNodeList.SelectSingleNode("w:pPr/w:pStyle/@w:val", WordprocessingMLFix.NamespaceManager).Value;
                                if (flag == 0)
                                {
                                    str2 = WordprocessingMLFix.GetParagraphAttributeBypStyle(str2, 5);
                                }
                                else if (flag == 1)
                                {
                                    str2 = WordprocessingMLFix.GetParagraphAttributeBypStyle(str2, 6);
                                }
                            }
                            catch
                            {
                            }
                        }
                        if (str2.Length == 0)
                        {
                            try
                            {
                                if (flag == 1)
                                {
                                    str2 = WordprocessingMLFix.GetParagraphAttributeDefaults(0);
                                }
                                else if (flag == 0)
                                {
                                    str2 = WordprocessingMLFix.GetParagraphAttributeDefaults(1);
                                }
                            }
                            catch
                            {
                            }
                        }
                        str = string.Concat(str2, ",");
                        // str2 is cleared so a font value is never reported as the size when no
                        // size source exists.
                        str2 = "";
                        try
                        {
                            str2 = xmlNodeList.SelectSingleNode("w:pPr/w:rPr/w:sz/@w:val", WordprocessingMLFix.NamespaceManager).Value;
                        }
                        catch
                        {
                        }
                        if (str2.Length == 0)
                        {
                            try
                            {
                                str2 = xmlNodeList.SelectSingleNode("w:pPr/w:pStyle/@w:val", WordprocessingMLFix.NamespaceManager).Value;
                                str2 = WordprocessingMLFix.GetParagraphAttributeBypStyle(str2, 0);
                            }
                            catch
                            {
                            }
                        }
                        // Both font flags use default index 2 for the size.
                        if (str2.Length == 0)
                        {
                            try
                            {
                                if (flag == 1)
                                {
                                    str2 = WordprocessingMLFix.GetParagraphAttributeDefaults(2);
                                }
                                else if (flag == 0)
                                {
                                    str2 = WordprocessingMLFix.GetParagraphAttributeDefaults(2);
                                }
                            }
                            catch
                            {
                            }
                        }
                        str = string.Concat(str, str2);
                    }
                    else if (flag == 2)
                    {
                        try
                        {
                            str = xmlNodeList.SelectSingleNode("w:pPr/w:jc/@w:val", WordprocessingMLFix.NamespaceManager).Value;
                        }
                        catch
                        {
                            str = "";
                        }
                        if (str.Length == 0)
                        {
                            try
                            {
                                str = xmlNodeList.SelectSingleNode("w:pPr/w:pStyle/@w:val", WordprocessingMLFix.NamespaceManager).Value;
                                str = WordprocessingMLFix.GetParagraphAttributeBypStyle(str, 11);
                            }
                            catch
                            {
                                str = "";
                                // This continue skips the closing break, so a later paragraph
                                // containing checkText is examined.
                                continue;
                            }
                        }
                    }
                    // Reached for every flag once a paragraph matches, so flags above 2 return "".
                    break;
                }
            }
            catch
            {
                str = "";
            }
            return str;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetParagraphAttributeBypStyle2(string pStyle, string nowAttribute)
        {
            string str = "";
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                // With a null resolver, DTDs or external resources referenced by the file are not
                // fetched during Load.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(string.Concat(WordprocessingMLFix.WordBasePath, "/word/styles.xml"));
                XmlNodeList xmlNodeLists = xmlDocument.SelectNodes("//w:style", WordprocessingMLFix.NamespaceManager);
                foreach (XmlNode xmlNodes in xmlNodeLists)
                {
                    if (xmlNodes.SelectSingleNode("@w:styleId", WordprocessingMLFix.NamespaceManager).Value != pStyle)
                    {
                        continue;
                    }
                    str = xmlNodes.SelectSingleNode(nowAttribute, WordprocessingMLFix.NamespaceManager).Value;
                    break;
                }
            }
            catch
            {
                return "";
            }
            return str;
        }

        /// <summary>
        /// Reloads styles.xml on every call, finds the first w:style whose w:styleId equals pStyle,
        /// and reads one setting chosen by flag. Flags 0, 2 and 13 read the style's w:rPr, and 5 to
        /// 8 read its w:pPr/w:rPr. Flags 9 to 12 and 14 to 18 read its w:pPr, 1 reads w:rPr fonts,
        /// and 3 and 4 read w:basedOn and w:qFormat. Several branches return the literal 宋体 when a
        /// node is absent, while others return "". A flag with no branch scans every style and
        /// returns "", as does a missing style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetParagraphAttributeBypStyle(string pStyle, byte flag)
        {
            string str = "";
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(string.Concat(WordprocessingMLFix.WordBasePath, "/word/styles.xml"));
                XmlNodeList xmlNodeLists = xmlDocument.SelectNodes("//w:style", WordprocessingMLFix.NamespaceManager);
                foreach (XmlNode xmlNodes in xmlNodeLists)
                {
                    // A w:style without w:styleId makes .Value throw here. That ends the whole
                    // lookup through the outer catch, which returns "".
                    if (xmlNodes.SelectSingleNode("@w:styleId", WordprocessingMLFix.NamespaceManager).Value != pStyle)
                    {
                        continue;
                    }
                    // Every branch ends with break, so only the first style carrying this id is
                    // read.
                    if (flag == 0)
                    {
                        try
                        {
                            str = xmlNodes.SelectSingleNode("w:rPr/w:sz/@w:val", WordprocessingMLFix.NamespaceManager).Value;
                        }
                        catch
                        {
                        }
                        break;
                    }
                    else if (flag == 1)
                    {
                        try
                        {
                            str = xmlNodes.SelectSingleNode("w:rPr/w:rFonts/@w:eastAsia", WordprocessingMLFix.NamespaceManager).Value;
                        }
                        catch
                        {
                            // A missing east-Asian font becomes the literal, but the ASCII read
                            // below is outside any inner try. A missing w:ascii therefore reaches
                            // the outer catch and the call returns "". Example: eastAsia="A" with
                            // ascii="B" gives "A,B".
                            str = "宋体";
                        }
                        str = string.Concat(str, ",", xmlNodes.SelectSingleNode("w:rPr/w:rFonts/@w:ascii", WordprocessingMLFix.NamespaceManager).Value);
                        break;
                    }
                    else if (flag == 2)
                    {
                        try
                        {
                            str = xmlNodes.SelectSingleNode("w:rPr/w:sz/@w:val", WordprocessingMLFix.NamespaceManager).Value;
                        }
                        catch
                        {
                            // Unlike flag 0, a missing size here yields the literal 宋体.
                            str = "宋体";
                        }
                        break;
                    }
                    else if (flag == 13)
                    {
                        try
                        {
                            // The result is "ascii,size", for example "B,24". If either part is
                            // missing, the whole value becomes the literal.
                            str = string.Concat(xmlNodes.SelectSingleNode("w:rPr/w:rFonts/@w:ascii", WordprocessingMLFix.NamespaceManager).Value, ",", xmlNodes.SelectSingleNode("w:rPr/w:sz/@w:val", WordprocessingMLFix.NamespaceManager).Value);
                        }
                        catch
                        {
                            str = "宋体";
                        }
                        break;
                    }
                    else if (flag == 3)
                    {
                        try
                        {
                            str = xmlNodes.SelectSingleNode("w:basedOn/@w:val", WordprocessingMLFix.NamespaceManager).Value;
                        }
                        catch
                        {
                            str = "宋体";
                        }
                        // The literal marks "not found"; any other value, meaning the parent style
                        // id, is returned directly.
                        if (str != "宋体")
                        {
                            break;
                        }
                        try
                        {
                            // Without w:basedOn, the style's w:link target goes to
                            // GetParagraphAttributeBypStyleFromLink with the same flag. A style
                            // with no w:link gives the literal.
                            str = xmlNodes.SelectSingleNode("w:link/@w:val", WordprocessingMLFix.NamespaceManager).Value;
                            str = WordprocessingMLFix.GetParagraphAttributeBypStyleFromLink(str, flag);
                        }
                        catch
                        {
                            str = "宋体";
                        }
                        break;
                    }
                    else if (flag == 4)
                    {
                        try
                        {
                            // A w:qFormat without a w:val attribute counts as absent here and
                            // leads to the link path.
                            str = xmlNodes.SelectSingleNode("w:qFormat/@w:val", WordprocessingMLFix.NamespaceManager).Value;
                        }
                        catch
                        {
                            str = "宋体";
                        }
                        if (str != "宋体")
                        {
                            break;
                        }
                        try
                        {
                            str = xmlNodes.SelectSingleNode("w:link/@w:val", WordprocessingMLFix.NamespaceManager).Value;
                            str = WordprocessingMLFix.GetParagraphAttributeBypStyleFromLink(str, flag);
                        }
                        catch
                        {
                            str = "宋体";
                        }
                        break;
                    }
                    else if (flag == 5)
                    {
                        try
                        {
                            // Reads the style's w:pPr/w:rPr, not its w:rPr. An absent value gives
                            // "", so the callers' later fallbacks run.
                            str = xmlNodes.SelectSingleNode("w:pPr/w:rPr/w:rFonts/@w:eastAsia", WordprocessingMLFix.NamespaceManager).Value;
                        }
                        catch
                        {
                            str = "";
                        }
                        break;
                    }
                    else if (flag == 6)
                    {
                        try
                        {
                            str = xmlNodes.SelectSingleNode("w:pPr/w:rPr/w:rFonts/@w:ascii", WordprocessingMLFix.NamespaceManager).Value;
                        }
                        catch
                        {
                            str = "";
                        }
                        break;
                    }
                    else if (flag == 7)
                    {
                        try
                        {
                            // The result is "eastAsia,ascii" and the ASCII part is optional, so
                            // only eastAsia="A" gives "A". A missing east-Asian font gives the
                            // literal.
                            str = xmlNodes.SelectSingleNode("w:pPr/w:rPr/w:rFonts/@w:eastAsia", WordprocessingMLFix.NamespaceManager).Value;
                            try
                            {
                                str = string.Concat(str, ",", xmlNodes.SelectSingleNode("w:pPr/w:rPr/w:rFonts/@w:ascii", WordprocessingMLFix.NamespaceManager).Value);
                            }
                            catch
                            {
                            }
                        }
                        catch
                        {
                            str = "宋体";
                        }
                        break;
                    }
                    else if (flag == 8)
                    {
                        try
                        {
                            // The result is "ascii,size" from w:pPr/w:rPr with the size optional,
                            // for example "B" or "B,24".
                            str = xmlNodes.SelectSingleNode("w:pPr/w:rPr/w:rFonts/@w:ascii", WordprocessingMLFix.NamespaceManager).Value;
                            try
                            {
                                str = string.Concat(str, ",", xmlNodes.SelectSingleNode("w:pPr/w:rPr/w:sz/@w:val", WordprocessingMLFix.NamespaceManager).Value);
                            }
                            catch
                            {
                            }
                        }
                        catch
                        {
                            str = "宋体";
                        }
                        break;
                    }
                    else if (flag == 9)
                    {
                        try
                        {
                            // Returns the style's whole w:pPr content as markup, or the literal
                            // when the style has no w:pPr.
                            str = xmlNodes.SelectSingleNode("w:pPr", WordprocessingMLFix.NamespaceManager).InnerXml;
                            break;
                        }
                        catch
                        {
                            str = "宋体";
                            break;
                        }
                    }
                    else if (flag == 10)
                    {
                        try
                        {
                            // Returns the element's qualified name as written in the file, so this
                            // only shows whether w:pStyle exists under the style's w:pPr.
                            str = xmlNodes.SelectSingleNode("w:pPr/w:pStyle", WordprocessingMLFix.NamespaceManager).Name;
                            break;
                        }
                        catch
                        {
                            str = "宋体";
                            break;
                        }
                    }
                    else if (flag == 11)
                    {
                        try
                        {
                            str = xmlNodes.SelectSingleNode("w:pPr/w:jc/@w:val", WordprocessingMLFix.NamespaceManager).Value;
                        }
                        catch
                        {
                            str = "宋体";
                        }
                        if (str != "宋体")
                        {
                            break;
                        }
                        try
                        {
                            str = xmlNodes.SelectSingleNode("w:link/@w:val", WordprocessingMLFix.NamespaceManager).Value;
                            str = WordprocessingMLFix.GetParagraphAttributeBypStyleFromLink(str, flag);
                        }
                        catch
                        {
                            str = "宋体";
                        }
                        break;
                    }
                    else if (flag == 12)
                    {
                        try
                        {
                            // w:line is in 240ths of a line when w:lineRule is auto, and in
                            // twentieths of a point otherwise; flag 14 reads the rule.
                            str = xmlNodes.SelectSingleNode("w:pPr/w:spacing/@w:line", WordprocessingMLFix.NamespaceManager).Value;
                            break;
                        }
                        catch
                        {
                            str = "宋体";
                            break;
                        }
                    }
                    else if (flag == 14)
                    {
                        try
                        {
                            str = xmlNodes.SelectSingleNode("w:pPr/w:spacing/@w:lineRule", WordprocessingMLFix.NamespaceManager).Value;
                            break;
                        }
                        catch
                        {
                            str = "宋体";
                            break;
                        }
                    }
                    else if (flag == 15)
                    {
                        try
                        {
                            // Gives "True" when the style has w:numPr. Otherwise the check below
                            // sends the lookup to the linked style, and a style with no w:link
                            // yields the literal rather than "".
                            str = (xmlNodes.SelectSingleNode("w:pPr/w:numPr", WordprocessingMLFix.NamespaceManager) != null ? "True" : "");
                        }
                        catch
                        {
                            str = "宋体";
                        }
                        if (str.Length != 0 && str != "宋体")
                        {
                            break;
                        }
                        try
                        {
                            str = xmlNodes.SelectSingleNode("w:link/@w:val", WordprocessingMLFix.NamespaceManager).Value;
                            str = WordprocessingMLFix.GetParagraphAttributeBypStyleFromLink(str, flag);
                            break;
                        }
                        catch
                        {
                            str = "宋体";
                            break;
                        }
                    }
                    else if (flag == 16)
                    {
                        try
                        {
                            // Flags 16, 17 and 18 are presence tests. They give "1" if the style
                            // has w:ind/@w:left, w:ind/@w:firstLine or w:outlineLvl/@w:val, and ""
                            // otherwise.
                            str = (xmlNodes.SelectSingleNode("w:pPr/w:ind/@w:left", WordprocessingMLFix.NamespaceManager) != null ? "1" : "");
                            break;
                        }
                        catch
                        {
                            str = "宋体";
                            break;
                        }
                    }
                    else if (flag == 17)
                    {
                        try
                        {
                            str = (xmlNodes.SelectSingleNode("w:pPr/w:ind/@w:firstLine", WordprocessingMLFix.NamespaceManager) != null ? "1" : "");
                            break;
                        }
                        catch
                        {
                            str = "宋体";
                            break;
                        }
                    }
                    else if (flag == 18)
                    {
                        try
                        {
                            str = (xmlNodes.SelectSingleNode("w:pPr/w:outlineLvl/@w:val", WordprocessingMLFix.NamespaceManager) != null ? "1" : "");
                            break;
                        }
                        catch
                        {
                            str = "宋体";
                            break;
                        }
                    }
                }
            }
            catch
            {
                // Any exception not handled inside a branch, including one from loading
                // styles.xml, returns "".
                return "";
            }
            return str;
        }
    }
}
