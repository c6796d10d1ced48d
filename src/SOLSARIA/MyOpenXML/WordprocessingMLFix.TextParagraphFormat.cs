/*
 * Reads one paragraph-formatting value from a WordprocessingML body held in the shared static
 * xDoc, with prefixes resolved through NamespaceManager. GetTextParagraphFormat finds the first
 * direct body paragraph whose text contains a search string, then uses a numeric flag to choose
 * which property to read. Each flag falls back through its own chain: an attribute on the
 * paragraph's w:pPr, then the paragraph's style id or another pPr attribute passed to
 * GetParagraphAttributeBypStyle, then sometimes the "Normal" style, defaults, or a search of
 * styles.xml by the paragraph's w:rsidP through GetParagraphAttributeByrsidP. A missing node makes
 * SelectSingleNode return null, so reading .Value throws; local catches turn that into "" or "0",
 * and the outer catch turns anything unhandled into "0" or "30". Results are strings: raw
 * attribute text, integers re-rendered through int.Parse, or pipe-joined pairs.
 */
using System;
using System.Xml;

namespace SOLSARIA.MyOpenXML
{
    public partial class WordprocessingMLFix
    {
        //获取段落格式属性 

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetTextParagraphFormat(string checkText, byte flag )
        {
            // rsidP holds the paragraph's w:rsidP attribute for the branches that end in a
            // styles.xml search. Only flags 0 to 18 have branches; any other flag leaves s at "0"
            // while the loop visits every paragraph. "0" is also the result when no paragraph
            // matches.
            string rsidP = "";
            // s is shared by every step of a branch. Each fallback stage overwrites it, and a
            // value of "" (or "0" in some branches) decides whether the next stage runs.
            string s = "0";
            try
            {
                // The XPath takes only paragraphs that are direct children of w:body, so
                // paragraphs inside table cells are never searched.
                XmlNodeList nl = xDoc.SelectNodes("//w:body/w:p", NamespaceManager);
                int j = 0;
                foreach (XmlNode xn in nl)
                {
                    j++;
                    // InnerText joins the text of all descendants, so checkText can span several
                    // runs. IndexOf(string) compares using the current culture. An empty checkText
                    // matches the first paragraph, and a null checkText throws into the outer
                    // catch. Every flag branch below ends in break, so only the first matching
                    // paragraph is read.
                    if (xn.InnerText.IndexOf(checkText) >= 0)
                    {
                        // Flag 0 returns the paragraph's style id when it has one. Otherwise it
                        // returns the raw w:spacing/@w:before text, with no style resolution.
                        if (flag == 0)  //加载行距
                        {
                            try
                            {
                                // A missing attribute gives a null node, and .Value on null throws
                                // NullReferenceException; the catch maps that to "", the same
                                // pattern used throughout this method.
                                s = xn.SelectSingleNode("w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                            }
                            catch
                            {
                                s = "";
                            }
                            if (s.Length == 0)//s == ""
                            {
                                // This read is unguarded: if the paragraph has neither a style id
                                // nor w:before, the outer catch returns "30".
                                s = xn.SelectSingleNode("w:pPr/w:spacing/@w:before", NamespaceManager).Value;
                            }
                            break;
                        }
                        // Flag 1 produces an integer string. The order is w:ind/@w:firstLineChars
                        // from the paragraph, then a key (style id, else raw w:spacing/@w:before)
                        // resolved through GetParagraphAttributeBypStyle with selector 0, then
                        // GetParagraphAttributeDefaults(2).
                        if (flag == 1)  //加载首行缩进
                        {
                            try
                            {
                                s = xn.SelectSingleNode("w:pPr/w:ind/@w:firstLineChars", NamespaceManager).Value;
                            }
                            catch
                            {
                                s = "";
                            }
                            if (s.Length == 0)
                            {
                                try
                                {
                                    s = xn.SelectSingleNode("w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                }
                                catch
                                {
                                    s = "";
                                }
                                if (s.Length == 0)
                                {
                                    try
                                    {
                                        s = xn.SelectSingleNode("w:pPr/w:spacing/@w:before", NamespaceManager).Value;
                                    }
                                    catch
                                    {
                                        s = "";
                                    }
                                }
                                // This call also runs when both reads above left s empty, so the
                                // lookup can receive "" as well as a style id or a spacing value.
                                s = GetParagraphAttributeBypStyle(s, 0);
                            }
                            // A throwing GetParagraphAttributeDefaults is swallowed and leaves s
                            // empty, which then fails int.Parse below.
                            if (s.Length == 0)
                            {
                                try
                                {
                                    s = GetParagraphAttributeDefaults(2);
                                }
                                catch
                                {
                                }
                            }
                            // int.Parse normalizes the text, so "0200" becomes "200". An empty or
                            // non-numeric value throws FormatException, and the outer catch
                            // returns "0" for this flag.
                            int firstLineChars = int.Parse(s);
                            s = firstLineChars.ToString();
                            break;
                        }
                        // Flag 2 first reads character spacing on the paragraph mark,
                        // w:pPr/w:rPr/w:spacing/@w:val.
                        if (flag == 2)  //加载字符间距
                        {
                            try
                            {
                                s = xn.SelectSingleNode("w:pPr/w:rPr/w:spacing/@w:val", NamespaceManager).Value;
                            }
                            catch
                            {
                                s = "";
                            }
                            // With no direct value, the key becomes the style id, or else the raw
                            // w:spacing/@w:before value, or stays "".
                            if (s.Length == 0)//s == ""
                            {
                                try
                                {
                                    s = xn.SelectSingleNode("w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                }
                                catch
                                {
                                    s = "";
                                }
                                if (s.Length == 0)
                                {
                                    try
                                    {
                                        s = xn.SelectSingleNode("w:pPr/w:spacing/@w:before", NamespaceManager).Value;
                                    }
                                    catch
                                    {
                                        s = "";
                                    }
                                }
                                // The selector 14 lookup runs only with a non-empty key. Its
                                // "Normal" fallback sits in the same try, so an exception from
                                // either call leaves s as "".
                                if (s.Length != 0)
                                {
                                    try
                                    {
                                        //获取段落样式中的字符间隔
                                        s = GetParagraphAttributeBypStyle(s, 14);
                                        //若段落样式中没有字符间隔，则获取word文档中，默认段落样式的字符间隔 
                                        if (s.Length == 0)//s == ""
                                        {
                                            //获取Word文档默认段落样式的字符间隔
                                            s = GetParagraphAttributeBypStyle("Normal", 14);
                                        }
                                    }
                                    catch
                                    {
                                        s = "";
                                    }
                                }
                            }
                            // A direct value of "0" is treated like a missing one. For example,
                            // w:spacing w:val="0" on the paragraph mark sends s to
                            // GetParagraphAttributeBypStyleDefault("Normal", 14). That call is
                            // unguarded, so an exception there makes the result "30".
                            if (s == "0" || s.Length == 0)
                            {
                                s = GetParagraphAttributeBypStyleDefault(
                                    "Normal", 14);
                            }
                            // Only a value other than "0" and "" stops the branch here. Otherwise
                            // the paragraph's w:rsidP becomes the key for the styles.xml search; a
                            // paragraph without w:rsidP throws, and the outer catch returns "30".
                            if (s != "0" && s.Length != 0) break;
                            rsidP = xn.SelectSingleNode("@w:rsidP", NamespaceManager).Value;
                            // For flag 2 the search reads w:pPr/w:rPr/w:spacing/@w:val from a
                            // matching style. It returns "" when no style matches.
                            s = GetParagraphAttributeByrsidP(rsidP, flag);
                            break;
                        }
                        // Flag 3 reads w:spacing/@w:beforeLines as raw text, without int.Parse, so
                        // leading zeros or signs are kept as written.
                        if (flag == 3)  //加载段前间距
                        {
                            try
                            {
                                s = xn.SelectSingleNode("w:pPr/w:spacing/@w:beforeLines", NamespaceManager).Value;
                            }
                            catch
                            {
                                s = "";
                            }
                            // An explicit beforeLines="0" is not empty. It skips both style
                            // fallbacks and reaches the rsidP search unchanged.
                            if (s.Length == 0)
                            {
                                try
                                {
                                    s = xn.SelectSingleNode("w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                    // Reading the style id and the selector 11 lookup share one
                                    // try, so a missing style id skips the lookup and leaves s "".
                                    s = GetParagraphAttributeBypStyle(s, 11);
                                }
                                catch
                                {
                                    s = "";
                                }
                            }
                            if (s.Length == 0)
                            {
                                try
                                {
                                    s = xn.SelectSingleNode("w:pPr/w:spacing/@w:before", NamespaceManager).Value;
                                    // Here the raw w:before number itself is passed as the key to
                                    // selector 11. A missing w:before leaves s "".
                                    s = GetParagraphAttributeBypStyle(s, 11);
                                }
                                catch
                                {
                                    s = "";
                                }
                            }
                            if (s.Length == 0)
                            {
                                // The "Normal" lookup is unguarded: an exception here makes the
                                // outer catch return "30".
                                s = GetParagraphAttributeBypStyle("Normal", 11);
                            }
                            if (s != "0" && s.Length != 0) break;
                            rsidP = xn.SelectSingleNode("@w:rsidP", NamespaceManager).Value;
                            s = GetParagraphAttributeByrsidP(rsidP, flag);
                            break;
                        }
                        // Flags 4 and 7 to 10 are handled in a switch. A break inside a case only
                        // leaves the switch, and the break after the switch leaves the paragraph
                        // loop.
                        if (flag == 4 || flag == 7 || flag == 8 || flag == 9 || flag == 10)
                        {
                            switch (flag)
                            {
                                // Flag 4 parses w:spacing/@w:afterLines as an integer; absence or
                                // a parse failure gives "0".
                                case 4: //加载段后间距       
                                    try
                                    {
                                        int afterLines = int.Parse(xn.SelectSingleNode("w:pPr/w:spacing/@w:afterLines", NamespaceManager).Value);
                                        s = afterLines.ToString();
                                    }
                                    catch
                                    {
                                        s = "0";
                                    }
                                    // A parsed 0 cannot be told apart from a missing attribute, so
                                    // afterLines="0" also runs the style fallbacks.
                                    if (s == "0" )
                                    {
                                        try
                                        {
                                            s = xn.SelectSingleNode("w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                        }
                                        catch
                                        {
                                            s = "0";
                                        }
                                        // s is still "0" when no style id was read. The raw
                                        // w:spacing/@w:after value then becomes the key, and "0"
                                        // remains when that is missing too.
                                        if (s == "0")
                                        {
                                            try
                                            {
                                                s = xn.SelectSingleNode("w:pPr/w:spacing/@w:after", NamespaceManager).Value;
                                            }
                                            catch
                                            {
                                                s = "0";
                                            }
                                        }

                                        // This lookup also runs with a key of "0". Neither it nor
                                        // the "Normal" fallback is guarded; an exception gives "0"
                                        // from the outer catch, which treats flags 1 and 4 alike.
                                        s = GetParagraphAttributeBypStyle(s, 2);
                                        if (s.Length == 0)
                                        {
                                            s = GetParagraphAttributeBypStyle("Normal", 2);
                                        }
                                    }
                                    if (s != "0" && s.Length != 0) break;
                                    // Unlike flags 2, 3 and 10, the rsidP step here is fully
                                    // guarded: a missing w:rsidP, a failed search or an empty
                                    // result all end as "0".
                                    try
                                    {
                                        rsidP = xn.SelectSingleNode("@w:rsidP", NamespaceManager).Value;
                                        s = GetParagraphAttributeByrsidP(rsidP, flag);
                                        if (s.Length == 0) { s = "0"; }
                                        break;
                                    }
                                    catch
                                    {
                                        s = "0";
                                        break;
                                    }
                                // Flag 7 parses w:ind/@w:firstLine as an integer. On 0 or absence,
                                // the key is the style id, else the raw w:spacing/@w:before, else
                                // "", and it goes through selector 3.
                                case 7: //加载首行缩进
                                    {
                                        try
                                        {
                                            int firstLine = int.Parse(xn.SelectSingleNode(@"w:pPr/w:ind/@w:firstLine", NamespaceManager).Value);
                                            s = firstLine.ToString();
                                        }
                                        catch
                                        {
                                            s = "0";
                                        }
                                        if (s == "0")
                                        {
                                            try
                                            {
                                                s = xn.SelectSingleNode("w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                            }
                                            catch
                                            {
                                                s = "0";
                                            }
                                            // The "0" test here means no style id was found, so
                                            // w:before is tried next. When w:before is also
                                            // missing, s becomes "" and the lookup below receives
                                            // "".
                                            if (s == "0")
                                            {
                                                try
                                                {
                                                    s = xn.SelectSingleNode("w:pPr/w:spacing/@w:before", NamespaceManager).Value;
                                                }
                                                catch
                                                {
                                                    s = "";
                                                }
                                            }
                                            try
                                            {
                                                s = GetParagraphAttributeBypStyle(s, 3);
                                            }
                                            catch
                                            {
                                                s = "";
                                            }
                                        }
                                        // Reached only when the selector 3 lookup returned "" or
                                        // threw.
                                        if (s == "")
                                        {
                                            int firstLine = int.Parse(xn.SelectSingleNode(@"w:pPr/w:ind/@w:hanging", NamespaceManager).Value);
                                            s = firstLine.ToString();
                                            s = "24";
                                        }
                                        break;
                                    }
                                // Flag 8 parses w:spacing/@w:beforeLines; absence or a parse
                                // failure gives "0". On "0", the style id goes through selector 4,
                                // then the raw w:before through the same selector. Unlike flag 3,
                                // there is no "Normal" or rsidP fallback, so s can end as "".
                                case 8: //加载段前间距
                                    try
                                    {
                                        int beforeLines = int.Parse(xn.SelectSingleNode("w:pPr/w:spacing/@w:beforeLines", NamespaceManager).Value);
                                        s = beforeLines.ToString();
                                    }
                                    catch
                                    {
                                        s = "0";
                                    }
                                    // The style read and the lookup share one try: a missing style
                                    // id gives "", which sends control on to the w:before key.
                                    if (s == "0")
                                    {
                                        try
                                        {
                                            s = xn.SelectSingleNode("w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                            s = GetParagraphAttributeBypStyle(s, 4);
                                        }
                                        catch
                                        {
                                            s = "";
                                        }
                                    }
                                    // A non-empty s here is either the nonzero beforeLines or the
                                    // style lookup's value, including a lookup that returned "0".
                                    if (s.Length != 0)
                                    {
                                        break;
                                    }
                                    try
                                    {
                                        // A missing w:before or a throwing lookup ends this case
                                        // with "".
                                        s = xn.SelectSingleNode("w:pPr/w:spacing/@w:before", NamespaceManager).Value;
                                        s = GetParagraphAttributeBypStyle(s, 4);
                                        break;
                                    }
                                    catch
                                    {
                                        s = "";
                                        break;
                                    }
                                // Flag 9 returns a nonzero afterLines directly. Otherwise the
                                // style id goes through selector 7, and a missing style id or a
                                // failing lookup gives "0". Unlike flag 4, it has no w:after,
                                // "Normal" or rsidP fallback.
                                case 9: //加载段后间距
                                    try
                                    {
                                        int afterLines = int.Parse(xn.SelectSingleNode("w:pPr/w:spacing/@w:afterLines", NamespaceManager).Value);
                                        s = afterLines.ToString();
                                    }
                                    catch
                                    {
                                        s = "0";
                                    }
                                    if (s == "0")
                                    {
                                        try
                                        {
                                            s = xn.SelectSingleNode("w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                            s = GetParagraphAttributeBypStyle(s, 7);
                                            break;
                                        }
                                        catch
                                        {
                                            s = "0";
                                            break;
                                        }
                                    }
                                    break;
                                // Flag 10 parses w:spacing/@w:line as an integer. On 0 or absence,
                                // the key is the style id, else the raw w:spacing/@w:after, else
                                // "", resolved through selector 8 and then the "Normal" style.
                                case 10: //加载段落行间距
                                    try
                                    {
                                        s = int.Parse(
                                            xn.SelectSingleNode("w:pPr/w:spacing/@w:line", NamespaceManager).Value).ToString();
                                    }
                                    catch
                                    {
                                        s = "0";
                                    }
                                    if (s == "0")
                                    {
                                        try
                                        {
                                            s = xn.SelectSingleNode("w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                        }
                                        catch
                                        {
                                            s = "";
                                        }
                                        if (s == "")
                                        {
                                            try
                                            {
                                                s = xn.SelectSingleNode("w:pPr/w:spacing/@w:after", NamespaceManager).Value;
                                            }
                                            catch
                                            {
                                                s = "";
                                            }
                                        }
                                        // Both lookups in this case are unguarded, so their
                                        // exceptions make the outer catch return "30".
                                        s = GetParagraphAttributeBypStyle(s, 8);
                                        if (s.Length == 0)
                                        {
                                            s = GetParagraphAttributeBypStyle("Normal", 8);
                                        }
                                    }
                                    // The rsidP step works as in flags 2 and 3. A paragraph
                                    // without w:rsidP leads to "30", and a search with no matching
                                    // style returns "".
                                    if (s != "0" && s.Length != 0) break;
                                    rsidP = xn.SelectSingleNode("@w:rsidP", NamespaceManager).Value;
                                    s = GetParagraphAttributeByrsidP(rsidP, flag);
                                    break;
                            }
                            break;
                        }
                        // Flag 5 passes one of two inputs to GetNumberingText. With
                        // w:ind/@w:leftChars present, the input is "left|leftChars": left="420"
                        // and leftChars="200" give "420|200", or "|200" when w:left is absent.
                        // Otherwise the input is the result of the selector 1 style lookup.
                        if (flag == 5) //获取左段落边界属性值
                        {
                            string firstStr = "";
                            string numStr = "";
                            try
                            {
                                firstStr = xn.SelectSingleNode("w:pPr/w:ind/@w:left", NamespaceManager).Value;
                            }
                            catch
                            {
                                
                            }
                            try
                            {
                                numStr = xn.SelectSingleNode("w:pPr/w:ind/@w:leftChars", NamespaceManager).Value;
                            }
                            catch
                            {
                                
                            }
                            if(numStr.Length == 0)
                            {
                                // This read is unguarded, and numStr is reused to hold the style
                                // id. A paragraph with neither leftChars nor a style id throws
                                // here, and the outer catch returns "30".
                                numStr = xn.SelectSingleNode("w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                s = GetParagraphAttributeBypStyle(numStr,1);
                            }
                            else
                            {
                                s = firstStr + "|" + numStr;
                            }
                            s = GetNumberingText(s);
                            break;
                        }
                        // Flag 6 reads paragraph justification, w:jc/@w:val. Without it, the key
                        // (style id, else raw w:before, else "") goes through selector 5, then the
                        // "Normal" style, then GetParagraphAttributeDefaults(1).
                        if (flag == 6)
                        {
                            try
                            {
                                s = xn.SelectSingleNode("w:pPr/w:jc/@w:val", NamespaceManager).Value;
                            }
                            catch
                            {
                                s = "";
                            }
                            if (s.Length == 0)//s == ""
                            {
                                try
                                {
                                    s = xn.SelectSingleNode("w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                }
                                catch
                                {
                                    s = "";
                                }
                                if (s.Length == 0)
                                {
                                    try
                                    {
                                        s = xn.SelectSingleNode("w:pPr/w:spacing/@w:before", NamespaceManager).Value;
                                    }
                                    catch
                                    {
                                        s = "";
                                    }
                                }
                                // These style lookups are unguarded, so their exceptions yield
                                // "30". A throwing defaults call further on leaves s "".
                                s = GetParagraphAttributeBypStyle(s, 5);
                                if (s.Length == 0)
                                {
                                    s = GetParagraphAttributeBypStyle("Normal", 5);
                                }
                            }
                            if (s.Length != 0)
                            {
                                break;
                            }
                            try
                            {
                                s = GetParagraphAttributeDefaults(1);
                                break;
                            }
                            catch
                            {
                                break;
                            }
                        }
                        // Flag 11 requires a style id and resolves it through selector 9. A
                        // paragraph without w:pStyle throws, and the result is "30".
                        if (flag == 11)
                        {
                            s = xn.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                            s = GetParagraphAttributeBypStyle(s, 9);
                            break;
                        }
                        // Flag 12 joins w:ind/@w:left and w:ind/@w:right as "left|right", for
                        // example "420|0". If either attribute is missing, the .Value read throws
                        // and the result is "30".
                        if (flag == 12)
                        {
                            s = xn.SelectSingleNode(@"w:pPr/w:ind/@w:left", NamespaceManager).Value +
                                "|" + xn.SelectSingleNode(@"w:pPr/w:ind/@w:right", NamespaceManager).Value;
                            break;
                        }
                        // Both attributes must exist, because there is no local catch; a missing
                        // one makes the outer catch return "30".
                        if (flag == 13)
                        {
                            // These are read from the paragraph mark's w:rPr inside w:pPr. The result
                            // has the form "position|szCs".
                            s = xn.SelectSingleNode(@"w:pPr/w:rPr/w:position/@w:val", NamespaceManager).Value +
                                "|" + xn.SelectSingleNode(@"w:pPr/w:rPr/w:szCs/@w:val", NamespaceManager).Value;
                            break;
                        }
                        // Flag 14 reads w:pPr/w:rPr/w:b/@w:val on the paragraph mark. A bare
                        // <w:b/> with no w:val reads as "" and falls through to the selector 6
                        // style lookup, then to GetParagraphAttributeDefaults(1), the same
                        // defaults selector as flag 6.
                        if (flag == 14)
                        {
                            try
                            {
                                s = xn.SelectSingleNode(@"w:pPr/w:rPr/w:b/@w:val", NamespaceManager).Value;
                            }
                            catch
                            {
                                s = "";
                            }
                            if (s.Length == 0)//S == ""
                            {
                                // The empty catch leaves s unchanged. If the style id is read but
                                // the lookup throws, s keeps the style id and is returned as a
                                // non-empty value.
                                try
                                {
                                    s = xn.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                    s = GetParagraphAttributeBypStyle(s, 6);
                                }
                                catch
                                {
                                }
                            }
                            if (s.Length != 0)
                            {
                                break;
                            }
                            try
                            {
                                s = GetParagraphAttributeDefaults(1);
                                break;
                            }
                            catch
                            {
                                break;
                            }
                        }
                        // Flags 15 to 17 use "1" as the key when w:body has any table as a direct
                        // child, and the paragraph's style id otherwise. The key then goes to
                        // GetParagraphAttributeBypStyle with the flag number as the selector.
                        if (flag == 15)
                        {
                            //在表格下添加一段空格指定
                            try
                            {
                                // The XPath starts with "//", so it searches from the document
                                // root whatever xn is. Where this paragraph sits relative to the
                                // table is not tested.
                                s = (xn.SelectSingleNode(@"//w:body/w:tbl", NamespaceManager) != null) ? "1" : "";
                                try
                                {
                                    if (s.Length == 0)
                                    {
                                        s = xn.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                    }
                                }
                                catch
                                {
                                    s = "";
                                }
                                // Only flag 15 adds the raw w:spacing/@w:before key when both the
                                // table test and the style id came up empty. The lookup still runs
                                // with "" if that is missing too.
                                if (s.Length == 0)//S == ""
                                {
                                    try
                                    {
                                        s = xn.SelectSingleNode(@"w:pPr/w:spacing/@w:before", NamespaceManager).Value;
                                    }
                                    catch
                                    {
                                        s = "";
                                    }
                                }
                                try
                                {
                                    s = GetParagraphAttributeBypStyle(s, 15);
                                }
                                catch
                                {
                                    s = "";
                                }
                                break;
                            }
                            catch
                            {
                                s = "";
                                break;
                            }
                        }
                        // Flag 16 works like flag 15 without the w:before fallback. A missing
                        // style id or a failing lookup gives "".
                        if (flag == 16)
                        {
                            //是否在表格下添加一段空格指定
                            try
                            {
                                s = (xn.SelectSingleNode(@"//w:body/w:tbl", NamespaceManager) != null) ? "1" : "";
                                try
                                {
                                    if (s.Length == 0)
                                    {
                                        s = xn.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                    }
                                    s = GetParagraphAttributeBypStyle(s, 16);
                                }
                                catch
                                {
                                    s = "";
                                }
                                break;
                            }
                            catch
                            {
                                s = "";
                                break;
                            }
                        }
                        // Flag 17 repeats flag 16 with selector 17.
                        if (flag == 17)
                        {
                            //是否在表格前添加一段空格指定
                            try
                            {
                                s = (xn.SelectSingleNode(@"//w:body/w:tbl", NamespaceManager) != null) ? "1" : "";
                                try
                                {
                                    if (s.Length == 0)
                                    {
                                        s = xn.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                    }
                                    s = GetParagraphAttributeBypStyle(s, 17);
                                }
                                catch
                                {
                                    s = "";
                                }
                                break;
                            }
                            catch
                            {
                                s = "";
                                break;
                            }
                        }
                        // Flag 18 has the same shape as flag 17 with selector 18, but its
                        // existence test queries body-level w:p elements rather than w:tbl.
                        if (flag == 18)
                        {
                            //是否在表格后添加一段空格指定
                            try
                            {
                                s = (xn.SelectSingleNode(@"//w:body/w:p", NamespaceManager) != null) ? "1" : "";
                                try
                                {
                                    if (s.Length == 0)
                                    {
                                        s = xn.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                    }
                                    s = GetParagraphAttributeBypStyle(s, 18);
                                }
                                catch
                                {
                                    s = "";
                                }
                                break;
                            }
                            catch
                            {
                                s = "";
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception )
            {
                // This catch receives every exception not handled inside a branch, such as a null
                // xDoc, a null checkText, unguarded .Value reads, unguarded lookups and failed
                // int.Parse calls. Flags 1 and 4 fall back to "0"; all other flags fall back to
                // "30".
                if (flag == 1 || flag == 4)
                {
                    s = "0";
                }
                else
                {
                    s = "30";
                }
            }
            return s;
        }

        /// <summary>
        /// Searches word/styles.xml for a style whose w:rsid matches the paragraph's w:rsidP and
        /// returns one attribute chosen by flag 2, 3, 4 or 10, the flags GetTextParagraphFormat
        /// passes. The first successful read returns at once. A match whose attribute is missing or
        /// fails to parse sets "0", and the loop goes on to later styles. The result is "" when no
        /// style matches or loading fails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetParagraphAttributeByrsidP(string rsid, int flag)
        {
            string s = "";
            try
            {
                // A new XmlDocument is loaded from disk under WordBasePath on every call; the
                // shared xDoc is not used. Setting XmlResolver to null stops the loader from
                // fetching external DTDs or entities.
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(WordBasePath + @"/word/styles.xml");
                // The path is relative to the document node, so it matches the w:style children of
                // the root w:styles element. The same NamespaceManager must map the w prefix here
                // as for the body queries.
                XmlNodeList nl = xmlDocument.SelectNodes(@"w:styles/w:style", NamespaceManager);
                foreach (XmlNode j in nl)
                {
                    // A style matches only when its w:rsid value equals the value passed in as rsid and
                    // its styleId is exactly "a0". Without such a style the result stays "".
                    XmlNode styleRsid = j.SelectSingleNode("w:rsid/@w:val", NamespaceManager);
                    // w:styleId is read without a null check. A style with the matching rsid but
                    // no styleId throws, and the method returns whatever s holds at that point.
                    if (styleRsid != null && styleRsid.Value == rsid && j.SelectSingleNode("@w:styleId", NamespaceManager).Value == "a0")
                    {
                        switch (flag)
                        {
                            // Flag 2 parses w:pPr/w:rPr/w:spacing/@w:val from the style. A failure
                            // sets "0", and the loop goes on to the next style.
                            case 2:
                                try
                                {
                                    int val = int.Parse(j.SelectSingleNode("w:pPr/w:rPr/w:spacing/@w:val", NamespaceManager).Value);
                                    s = val.ToString();
                                    return s;
                                }
                                catch
                                {
                                    s = "0";
                                    break;
                                }
                            // Flag 3 returns the raw w:beforeLines text without parsing, unlike
                            // the other cases.
                            case 3:
                                try
                                {
                                    s = j.SelectSingleNode("w:pPr/w:spacing/@w:beforeLines", NamespaceManager).Value;
                                    return s;
                                }
                                catch
                                {
                                    s = "0";
                                    break;
                                }
                            // Flag 4 reads w:afterLines from the style and parses it as an
                            // integer.
                            case 4:
                                try
                                {
                                    int beforeLines = int.Parse(j.SelectSingleNode("w:pPr/w:spacing/@w:afterLines", NamespaceManager).Value);
                                    s = beforeLines.ToString();
                                    return s;
                                }
                                catch
                                {
                                    s = "0";
                                    break;
                                }
                            // Flag 10 parses the style's w:spacing/@w:line.
                            case 10:
                                try
                                {
                                    s = int.Parse(j.SelectSingleNode("w:pPr/w:spacing/@w:line", NamespaceManager).Value).ToString();
                                    return s;
                                }
                                catch
                                {
                                    s = "0";
                                    break;
                                }
                            // Any other flag sets "0" for each matching style, and the loop
                            // continues.
                            default:
                                s = "0";
                                break;
                        }
                    }
                }
            }
            catch
            {
            }
            // The result is "" when no style matched or styles.xml failed to load, and "0" when
            // styles matched but none gave a value.
            return s;
        }
    }
}
