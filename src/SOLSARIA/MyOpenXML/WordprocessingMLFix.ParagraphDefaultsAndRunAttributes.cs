/*
 * Reads paragraph and run formatting from WordprocessingML XML with XPath. Each answer comes back
 * as a string, and lookup failures become an empty string rather than an exception. Two methods
 * load SOLSARIA_WordML.dat from WordBasePath into a new local document on every call and read
 * either one paragraph style or the w:docDefaults block. The other methods query the shared xDoc
 * document, which must already be loaded when they are called, and every method resolves the w:
 * and wsp: prefixes through the shared NamespaceManager. GetParagraphFormat reads direct paragraph
 * formatting first and, when that is absent, passes the paragraph's w:rStyle id to
 * GetParagraphAttributeBypStyle with a mapped flag. Some values join two attributes with the
 * character 孽 between them.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Runtime.CompilerServices;

namespace SOLSARIA.MyOpenXML
{
    public partial class WordprocessingMLFix
    {
        /// <summary>
        /// Reads the style definitions file again on every call, so changes to that file show up
        /// without a restart. Only the paragraph style whose w:styleId is pStyle is examined, and
        /// then the loop stops. If no branch matches the flag, every style is skipped and "" is
        /// returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string
        GetParagraphAttributeBypStyleDefault(string pStyle, byte flag)
        {
            // Stays empty when no style matches, when the matched style lacks the requested value,
            // or when the flag has no branch, for example 19.
            string Result = "";
            try
            {
                // This is a local document, separate from the shared xDoc field, so this lookup
                // neither reads nor changes the document that the other methods query.
                XmlDocument xDoc = new XmlDocument();
                // Any load or parse failure reaches the outer catch, and the method returns an
                // empty string.
                xDoc.Load(WordBasePath + "SOLSARIA_WordML.dat");
                XmlNodeList xE = xDoc.SelectNodes("//w:style[@w:type='paragraph']", NamespaceManager);
                foreach (XmlNode x in xE)
                {
                    try
                    {
                        // A style without a w:type attribute makes .Value throw here, and the
                        // catch below moves on to the next style.
                        string s = x.SelectSingleNode("@w:type", NamespaceManager).Value;
                        if (s != "paragraph")  //检查样式类型
                            continue;
                        // Styles with another id, or with none, send the loop to the next style.
                        if (x.SelectSingleNode("@w:styleId", NamespaceManager).Value != pStyle)
                            continue;
                    }
                    catch
                    {
                        continue;
                    }
                    // The flag branches are separate ifs, but each one leaves the loop by break or
                    // by an exception to the outer catch. So only the matching style is read, and
                    // at most one branch runs for it.
                    if (flag == 0) //取样式是否快捷
                    {
                        try
                        {
                            Result = x.SelectSingleNode("w:qFormat/@w:val", NamespaceManager).Value;
                            break;
                        }
                        catch
                        {
                            break;
                        }
                    }
                    if (flag == 1) //取字体格式
                    {
                        try
                        {
                            // Size is optional here: a missing w:sz leaves the first part empty.
                            Result = x.SelectSingleNode("w:rPr/w:sz/@w:val", NamespaceManager).Value;
                        }
                        catch
                        {
                            Result = "";
                        }
                        // The font name is required. When w:rFonts/@w:ascii is absent, this line
                        // throws outside the inner try, the outer catch clears Result, and the
                        // method returns empty even if a size was found. Example: sz 24 and font
                        // FontA give "24孽FontA"; with no sz the result is "孽FontA".
                        Result = Result + "孽" + x.SelectSingleNode("w:rPr/w:rFonts/@w:ascii", NamespaceManager).Value; ;
                        break;
                    }
                    if (flag == 2) //取字体大小
                    {
                        try
                        {
                            Result = x.SelectSingleNode("w:rPr/w:sz/@w:val", NamespaceManager).Value;
                            break;
                        }
                        catch
                        {
                            Result = "";
                            break;
                        }
                    }
                    if (flag == 13) //取字体大小和字体
                    {
                        try
                        {
                            // Both attributes are required; if either is missing, the call throws
                            // and the whole result is empty. The font comes first and the size
                            // second, the reverse of flag 1, for example "FontA孽24".
                            Result = x.SelectSingleNode("w:rPr/w:rFonts/@w:ascii", NamespaceManager).Value + "孽" + x.SelectSingleNode("w:rPr/w:sz/@w:val", NamespaceManager).Value;
                            break;
                        }
                        catch
                        {
                            Result = "";
                            break;
                        }
                    }
                    if (flag == 3) //取字形
                    {
                        try
                        {
                            // Reads bold from the paragraph-mark run properties under w:pPr, not
                            // from the w:rPr directly under the style, which flag 11 reads.
                            Result = x.SelectSingleNode("w:pPr/w:rPr/w:b/@w:val", NamespaceManager).Value;
                        }
                        catch
                        {
                            Result = "";
                        }
                        // A found value ends the search; only an absent or empty value falls back
                        // to the parent style.
                        if (Result != "")
                            break;
                        try
                        {
                            // The style's w:basedOn id and the same flag are passed to
                            // GetParagraphAttributeBypStyleFromLink. A style with no w:basedOn
                            // throws here and gives an empty result.
                            Result = x.SelectSingleNode("w:basedOn/@w:val", NamespaceManager).Value;
                            Result = GetParagraphAttributeBypStyleFromLink(Result, flag); //如果该样式链接着其他样式,则递归样式链表的上层样式来取
                            break;
                        }
                        catch
                        {
                            Result = "";
                            break;
                        }
                    }
                    if (flag == 4) //取方向
                    {
                        try
                        {
                            // Uses the same pattern as flag 3, but for w:i under the
                            // paragraph-mark run properties, again falling back through w:basedOn.
                            Result = x.SelectSingleNode("w:pPr/w:rPr/w:i/@w:val", NamespaceManager).Value;
                        }
                        catch
                        {
                            Result = "";
                        }
                        if (Result != "")
                            break;
                        try
                        {
                            Result = x.SelectSingleNode("w:basedOn/@w:val", NamespaceManager).Value;
                            Result = GetParagraphAttributeBypStyleFromLink(Result, flag);
                            break;
                        }
                        catch
                        {
                            Result = "";
                            break;
                        }
                    }
                    if (flag == 5) //取样式名称
                    {
                        try
                        {
                            Result = x.SelectSingleNode("w:name/@w:val", NamespaceManager).Value;
                            break;
                        }
                        catch
                        {
                            Result = "";
                            break;
                        }
                    }
                    if (flag == 6) //取样式ID
                    {
                        try
                        {
                            // Returns the id that already matched pStyle, so for a found style
                            // this equals pStyle.
                            Result = x.SelectSingleNode("@w:styleId", NamespaceManager).Value;
                            break;
                        }
                        catch
                        {
                            Result = "";
                            break;
                        }
                    }
                    if (flag == 7) //取首行缩进
                    {
                        try
                        {
                            // A missing w:firstLine empties the result even if w:firstLineChars
                            // exists, while a missing w:firstLineChars is ignored. Example:
                            // firstLine 420 and firstLineChars 200 give "420孽200"; without
                            // firstLineChars the result is "420".
                            Result = x.SelectSingleNode("w:pPr/w:ind/@w:firstLine", NamespaceManager).Value;
                            try
                            {
                                Result = Result + "孽" + x.SelectSingleNode("w:pPr/w:ind/@w:firstLineChars", NamespaceManager).Value;
                            }
                            catch
                            {
                            }
                            break;
                        }
                        catch
                        {
                            Result = "";
                            break;
                        }
                    }
                    if (flag == 8) //取行间距
                    {
                        try
                        {
                            // Uses the same two-part layout as flag 7: w:line is required and
                            // w:lineRule is optional, giving for example "360孽auto" or just "360".
                            Result = x.SelectSingleNode("w:pPr/w:spacing/@w:line", NamespaceManager).Value;
                            try
                            {
                                Result = Result + "孽" + x.SelectSingleNode("w:pPr/w:spacing/@w:lineRule", NamespaceManager).Value;
                            }
                            catch
                            {
                            }
                            break;
                        }
                        catch
                        {
                            Result = "";
                            break;
                        }
                    }
                    if (flag == 9) //取样式全属性
                    {
                        try
                        {
                            // node() selects the style's first child node, and the result is that
                            // child's InnerXml, meaning its content without its own tags.
                            Result = x.SelectSingleNode("node()", NamespaceManager).InnerXml;
                            break;
                        }
                        catch
                        {
                            Result = "";
                            break;
                        }
                    }
                    if (flag == 10) //检查样式节点
                    {
                        try
                        {
                            // Returns the qualified element name "w:b" when the style has a
                            // w:rPr/w:b element, otherwise empty; the w:val attribute is not read.
                            Result = x.SelectSingleNode("w:rPr/w:b", NamespaceManager).Name;
                            break;
                        }
                        catch
                        {
                            Result = "";
                            break;
                        }
                    }
                    if (flag == 11) //取字形
                    {
                        try
                        {
                            // Unlike flag 3, this reads w:b directly under the style's w:rPr, then
                            // falls back through w:basedOn in the same way.
                            Result = x.SelectSingleNode("w:rPr/w:b/@w:val", NamespaceManager).Value;
                        }
                        catch
                        {
                            Result = "";
                        }
                        if (Result != "")
                            break;
                        try
                        {
                            Result = x.SelectSingleNode("w:basedOn/@w:val", NamespaceManager).Value;
                            Result = GetParagraphAttributeBypStyleFromLink(Result, flag); //如果该样式链接着其他样式,则递归样式链表的上层样式来取
                            break;
                        }
                        catch
                        {
                            Result = "";
                            break;
                        }
                    }
                    if (flag == 12) //取语言
                    {
                        try
                        {
                            Result = x.SelectSingleNode("w:rPr/w:lang/@w:val", NamespaceManager).Value;
                            break;
                        }
                        catch
                        {
                            Result = "";
                            break;
                        }
                    }
                    if (flag == 14) //取对齐
                    {
                        try
                        {
                            Result = x.SelectSingleNode("w:pPr/w:jc/@w:val", NamespaceManager).Value;
                            break;
                        }
                        catch
                        {
                            Result = "";
                            break;
                        }
                    }
                    if (flag == 15) //取上标
                    {
                        try
                        {
                            // Only the presence of w:vertAlign is tested, not its value, so any
                            // w:vertAlign element yields "superscript". When it is absent, the
                            // lookup falls back through w:basedOn as flags 3, 4 and 11 do.
                            Result = x.SelectSingleNode("w:rPr/w:vertAlign", NamespaceManager) != null ? "superscript" : "";
                        }
                        catch
                        {
                            Result = "";
                        }
                        if (Result.Length != 0)
                            break;
                        try
                        {
                            Result = x.SelectSingleNode("w:basedOn/@w:val", NamespaceManager).Value;
                            Result = GetParagraphAttributeBypStyleFromLink(Result, flag);
                            break;
                        }
                        catch
                        {
                            Result = "";
                            break;
                        }
                    }
                    if (flag == 16) //取下标
                    {
                        try
                        {
                            // The presence of w:vanish gives "subscript". This flag, like flags 17
                            // and 18, has no w:basedOn fallback.
                            Result = x.SelectSingleNode("w:rPr/w:vanish", NamespaceManager) != null ? "subscript" : "";
                            break;
                        }
                        catch
                        {
                            Result = "";
                            break;
                        }
                    }
                    if (flag == 17) //取删除顶
                    {
                        try
                        {
                            // These presence tests for w:del and w:ins return fixed marker strings
                            // rather than attribute values.
                            Result = x.SelectSingleNode("w:rPr/w:del", NamespaceManager) != null ? "del" : "";
                            break;
                        }
                        catch
                        {
                            Result = "";
                            break;
                        }
                    }
                    if (flag == 18) //取插入顶
                    {
                        try
                        {
                            Result = x.SelectSingleNode("w:rPr/w:ins", NamespaceManager) != null ? "ins" : "";
                            break;
                        }
                        catch
                        {
                            Result = "";
                            break;
                        }
                    }
                }
            }
            catch
            {
                // Load errors, XPath errors and the flag 1 font failure all end up here.
                Result = "";
            }
            return Result;
        }

        /// <summary>
        /// Reads one document-wide default from the w:docDefaults block of SOLSARIA_WordML.dat,
        /// which is loaded again on every call. Only flags 0, 1, 2 and 4 have branches; any other
        /// flag returns an empty string. When several w:docDefaults elements exist, the first one
        /// that holds the requested value wins, because a failed lookup moves on to the next
        /// element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string
        GetParagraphAttributeDefaults(byte flag)
        {
            string Result = "";
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(WordBasePath + "SOLSARIA_WordML.dat");
                XmlNodeList xE = xDoc.SelectNodes("//w:docDefaults", NamespaceManager);
                foreach (XmlNode x in xE)
                {
                    if (flag == 0) //快捷样式
                    {
                        try
                        {
                            // The path looks for a w:style child inside w:docDefaults, so a
                            // w:qFormat inside a w:style element elsewhere in the file is not
                            // found here.
                            Result = x.SelectSingleNode("w:style/w:qFormat/@w:val", NamespaceManager).Value;
                            break;
                        }
                        catch
                        {
                            continue;
                        }
                    }
                    if (flag == 1) //字体
                    {
                        try
                        {
                            // The font comes from w:rPrDefault, for example "FontA".
                            Result = x.SelectSingleNode("w:rPrDefault/w:rPr/w:rFonts/@w:ascii", NamespaceManager).Value;
                            break;
                        }
                        catch
                        {
                            continue;
                        }
                    }
                    if (flag == 2) //字号
                    {
                        try
                        {
                            Result = x.SelectSingleNode("w:rPrDefault/w:rPr/w:sz/@w:val", NamespaceManager).Value;
                            if (Result.Length == 0)
                                Result = "";
                            break;
                        }
                        catch
                        {
                            Result = "";
                            continue;
                        }
                    }
                    if (flag == 4) //方向
                    {
                        try
                        {
                            Result = x.SelectSingleNode("w:rPrDefault/w:rPr/w:i/@w:val", NamespaceManager).Value;
                            if (Result.Length == 0)
                                Result = "";
                            break;
                        }
                        catch
                        {
                            Result = "";
                        }
                    }
                }
            }
            catch
            {
                // A missing or unreadable file ends here with an empty result.
                Result = "";
            }
            return Result;

        }

        /// <summary>
        /// Returns one formatting value of the body paragraph at paragraphIndex (zero-based, in
        /// document order) in the shared xDoc. Flags 2 to 6 read direct formatting first. When it
        /// is missing or not an integer, they look up the paragraph's w:pPr/w:rPr/w:rStyle id
        /// through GetParagraphAttributeBypStyle with flags 2, 3, 4, 7 and 8 respectively. Flags
        /// outside 0 to 6 return an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetParagraphFormat(int paragraphIndex, int flag)
        {
            string Result = "";
            // The paragraph list is built outside the try, so a failure here is not turned into an
            // empty string. An index at or past Count makes the XmlNodeList indexer return null,
            // and the next call on it then throws into a catch.
            XmlNodeList xE = xDoc.SelectNodes("//w:document/w:body/w:p", NamespaceManager);
            try
            {
                switch (flag)
                {
                    case 0:  //段落属性--对齐
                        // There is no fallback here: a paragraph without w:jc reaches the outer
                        // catch and returns empty.
                        Result = xE[paragraphIndex].SelectSingleNode("w:pPr/w:jc/@w:val", NamespaceManager).Value;
                        break;
                    case 1:  //段落属性--样式
                        try
                        {
                            // When w:pStyle is present, its id itself is the result.
                            Result = xE[paragraphIndex].SelectSingleNode("w:pPr/w:pStyle/@w:val", NamespaceManager).InnerText;
                        }
                        catch { }
                        // Without w:pStyle, the result is whatever flag 9 returns for the w:rStyle
                        // id, so the two paths give different kinds of value. A missing w:rStyle
                        // throws outside any inner try and ends in the outer catch.
                        if (Result.Length == 0)
                        {
                            Result = xE[paragraphIndex].SelectSingleNode("w:pPr/w:rPr/w:rStyle/@w:val", NamespaceManager).InnerText;
                            Result = GetParagraphAttributeBypStyle(Result, 9);
                        }

                        break;
                    case 2:  //段落属性--字号
                        try
                        {
                            // This reads the paragraph-mark size under w:pPr/w:rPr. Parsing to
                            // int and back normalises the value, for example "024" becomes "24". A
                            // missing or non-numeric value falls through to the style lookup.
                            int i = Int32.Parse(xE[paragraphIndex].SelectSingleNode("w:pPr/w:rPr/w:sz/@w:val", NamespaceManager).Value);
                            Result = i.ToString();
                        }
                        catch
                        {
                            Result = "";
                        }
                        if (Result == "")
                        {
                            try
                            {
                                Result = xE[paragraphIndex].SelectSingleNode("w:pPr/w:rPr/w:rStyle/@w:val", NamespaceManager).Value;
                                Result = GetParagraphAttributeBypStyle(Result, 2);
                            }
                            catch
                            {
                                Result = "";
                            }
                        }
                        break;

                    case 3:  //段落属性--字形
                        try
                        {
                            // Int32.Parse accepts only integers: w:val "1" returns "1", while
                            // "true", "on" or a missing attribute fall back to the style lookup.
                            int b = Int32.Parse(xE[paragraphIndex].SelectSingleNode("w:pPr/w:rPr/w:b/@w:val", NamespaceManager).Value);
                            Result = b.ToString();
                        }
                        catch
                        {
                            Result = "";
                        }
                        if (Result == "")
                        {
                            try
                            {
                                Result = xE[paragraphIndex].SelectSingleNode("w:pPr/w:rPr/w:rStyle/@w:val", NamespaceManager).Value;
                                Result = GetParagraphAttributeBypStyle(Result, 3);
                            }
                            catch
                            {
                                Result = "";
                            }
                        }
                        break;

                    case 4:  //段落属性--方向
                        try
                        {
                            // Uses the same integer-or-fallback pattern, for w:i.
                            int i = Int32.Parse(xE[paragraphIndex].SelectSingleNode("w:pPr/w:rPr/w:i/@w:val", NamespaceManager).Value);
                            Result = i.ToString();
                        }
                        catch
                        {
                            Result = "";
                        }
                        if (Result == "")
                        {
                            try
                            {
                                Result = xE[paragraphIndex].SelectSingleNode("w:pPr/w:rPr/w:rStyle/@w:val", NamespaceManager).Value;
                                Result = GetParagraphAttributeBypStyle(Result, 4);
                            }
                            catch
                            {
                                Result = "";
                            }
                        }
                        break;

                    case 5:  //段落属性--首行缩进
                        try
                        {
                            int i = Int32.Parse(xE[paragraphIndex].SelectSingleNode("w:pPr/w:ind/@w:firstLine", NamespaceManager).Value);
                            Result = i.ToString();
                        }
                        catch
                        {
                            Result = "";
                        }
                        if (Result == "")
                        {
                            try
                            {
                                Result = xE[paragraphIndex].SelectSingleNode("w:pPr/w:rPr/w:rStyle/@w:val", NamespaceManager).Value;
                                // The style fallback uses flag 7, not 5, because the style lookup
                                // numbers its options differently.
                                Result = GetParagraphAttributeBypStyle(Result, 7);
                            }
                            catch
                            {
                                Result = "";
                            }
                        }
                        break;

                    case 6:  //段落属性--行距
                        try
                        {
                            Result = Int32.Parse(xE[paragraphIndex].SelectSingleNode("w:pPr/w:spacing/@w:line", NamespaceManager).Value).ToString();
                        }
                        catch
                        {
                            Result = "";
                        }
                        if (Result == "")
                        {
                            try
                            {
                                Result = xE[paragraphIndex].SelectSingleNode("w:pPr/w:rPr/w:rStyle/@w:val", NamespaceManager).Value;
                                // The style fallback uses flag 8, which reads w:spacing in the
                                // style.
                                Result = GetParagraphAttributeBypStyle(Result, 8);
                            }
                            catch
                            {
                                Result = "";
                            }
                        }
                        break;
                }
            }
            catch
            {
                Result = "";
            }
            return Result;
        }

        /// <summary>
        /// Finds, in the paragraph at paragraphIndex, the first run whose w:t text equals checkText
        /// exactly, and reports one property of that run. The comparison is against the whole run
        /// and is case-sensitive, so text split across several runs is not matched. Flags outside 0
        /// to 5 return empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetParagraphTextFormat(int paragraphIndex, string checkText, int flag)
        {
            string Result = "";
            XmlNodeList xE = xDoc.SelectNodes("//w:document/w:body/w:p", NamespaceManager);
            try
            {
                // Reuses xE for the paragraph's runs. An index past the end gives null here, and
                // the outer catch returns empty.
                xE = xE[paragraphIndex].SelectNodes("w:r", NamespaceManager);

                foreach (XmlNode x in xE)
                {
                    try
                    {
                        // A run without w:t throws, and the inner catch skips it.
                        if (x.SelectSingleNode("w:t", NamespaceManager).InnerText == checkText)
                        {
                            switch (flag)
                            {
                                case 0:
                                    // Flags 0 and 1 test only whether w:b or w:i exists, so "1"
                                    // means the element is there whatever its w:val, and absence
                                    // keeps Result empty.
                                    if (x.SelectSingleNode("w:rPr/w:b", NamespaceManager) != null)
                                        Result = "1";
                                    break;
                                case 1:
                                    if (x.SelectSingleNode("w:rPr/w:i", NamespaceManager) != null)
                                        Result = "1";
                                    break;
                                case 2:
                                    // A missing attribute throws before the break below, so the
                                    // loop goes on to a later run with the same text instead of
                                    // stopping.
                                    Result = x.SelectSingleNode("w:rPr/w:lang/@w:val", NamespaceManager).Value;
                                    break;
                                case 3:
                                    Result = x.SelectSingleNode("w:rPr/w:rFonts/@w:ascii", NamespaceManager).Value;
                                    break;
                                case 4:
                                    Result = x.SelectSingleNode("w:rPr/w:sz/@w:val", NamespaceManager).Value;
                                    break;
                                case 5:
                                    // Returns the matched text, which equals checkText, so a
                                    // non-empty result confirms that such a run exists.
                                    Result = x.SelectSingleNode("w:t", NamespaceManager).InnerText;
                                    break;
                            }
                            // Ends the search at the first matching run, once its switch has
                            // finished without throwing.
                            break;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
                Result = "";
            }
            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetRunAttribute(string attribute)
        {
            string Result = "";
            XmlNodeList xE = xDoc.SelectNodes("//w:document/w:body/w:p", NamespaceManager);
            bool b = false;
            foreach (XmlNode x in xE)
            {
                try {
                    XmlNodeList xET = x.SelectNodes("w:r", NamespaceManager);
                    for (int j = 0; j < xET.Count; j++)
                    {
                        if (xET[j].SelectSingleNode(attribute, NamespaceManager) != null)
                        {
                            // For a path that selects an element, Value is null, so null is
                            // returned rather than an empty string.
                            Result = xET[j].SelectSingleNode(attribute, NamespaceManager).Value;
                            // b carries the break out of the inner for loop into the outer
                            // foreach.
                            b = true; break;
                        }
                        Result = "";
                    }
                    if (b)
                        break;
               
                }
                catch {
                    // An error in one paragraph, such as an invalid path, clears Result and moves
                    // on to the next paragraph. An invalid path fails in every paragraph, so the
                    // result is empty.
                    Result = ""; }
            }
            return Result;
        }

        /// <summary>
        /// Returns one fixed wsp:rsidR value when it is found on a paragraph that contains a run
        /// with a w:lang value, otherwise an empty string. The search runs only if some w:sectPr
        /// has a wsp:rsid child.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetParagraphAttribute()
        {
            string Result = "";
            try
            {
                // A document with no w:sectPr/wsp:rsid returns empty without looking at any
                // paragraph.
                XmlNodeList xER = xDoc.SelectNodes("//w:sectPr/wsp:rsid", NamespaceManager);
                if (xER.Count == 0)
                {
                    Result = "";
                    return Result;
                }
                xER = xDoc.SelectNodes("//w:body/w:p", NamespaceManager);
                foreach (XmlNode x in xER)
                {
                    XmlNodeList xET = x.SelectNodes("w:r", NamespaceManager);
                    // The loops never break, so every run is checked, and the last run with a
                    // w:lang value whose paragraph has wsp:rsidR decides the outcome.
                    foreach (XmlNode x1 in xET)
                    {
                        try
                        {
                            if (x1.SelectSingleNode("w:rPr/w:lang/@w:val", NamespaceManager) != null)
                            {
                                // If the paragraph has no wsp:rsidR, this throws before the
                                // assignment, and Result keeps whatever an earlier run set.
                                Result = x.SelectSingleNode("w:pPr/wsp:rsidR/@wsp:val", NamespaceManager).Value;
                                // Any other value is discarded, so the method returns only that
                                // fixed string or empty.
                                if (Result != "00715552")
                                    Result = "";
                            }
                        }
                        catch (Exception) { };


                    }
                }
            }
            catch (Exception)
            { Result = ""; }
            return Result;
        }

        /// <summary>
        /// Finds the first body paragraph whose run texts, joined and trimmed, equal checkText. It
        /// returns pStyle if that paragraph's w:pPr/w:rPr/w:rStyle value equals pStyle, otherwise
        /// empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetRunTextStyle(string checkText, string pStyle)
        {
            string Result = "";
            string T = "";
            XmlNodeList xE = xDoc.SelectNodes("//w:document/w:body/w:p", NamespaceManager);

            foreach (XmlNode x in xE)
            {
                try
                {
                    XmlNodeList xET = x.SelectNodes("w:r", NamespaceManager);
                    // T is reset for each paragraph. Example: runs "Hello " and "World " join to
                    // "Hello World ", which matches checkText "Hello World" after trimming.
                    T = "";
                    for (int j = 0; j < xET.Count; j++)
                    {
                        try
                        {
                            // Only a w:t that is a direct child of a run counts; runs without one
                            // add nothing.
                            T += xET[j].SelectSingleNode("w:t", NamespaceManager).InnerText;
                        }
                        catch { }

                    }

                    if (checkText == T.Trim())
                    {
                        try
                        {
                            Result = x.SelectSingleNode("w:pPr/w:rPr/w:rStyle/@w:val", NamespaceManager).Value;
                            if (Result != pStyle)
                                Result = "";
                        }
                        catch { Result = ""; }
                        // The search stops at the first paragraph with matching text even when its
                        // style differs, so a later paragraph with the same text and the right
                        // style is not considered.
                        break;
                    }
                }
                catch { }
            }
            return Result;
        }

    }
}
