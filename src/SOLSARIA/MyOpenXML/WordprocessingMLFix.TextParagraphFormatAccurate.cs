/*
 * Reads paragraph formatting and text from the body of the static xDoc, running XPath queries
 * through NamespaceManager, which must map the w prefix. Two lookup methods scan the direct w:p
 * children of w:body for the first paragraph whose trimmed text equals, or contains, a given
 * string. A numeric flag then picks one property to read. Most flags check the paragraph's own
 * w:pPr first, then the value stored for its style through GetParagraphAttributeBypStyle, and a
 * few then fall back to GetParagraphAttributeDefaults. Failures end as "" or "未检出" and are not
 * rethrown. Two text helpers return one paragraph's text or XML by position, or all paragraph text
 * joined.
 */
using System;
using System.Linq;

using System.IO.Compression;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// WordprocessingML部分补充代码
/// </summary>
namespace SOLSARIA.MyOpenXML
{
    public partial class WordprocessingMLFix
    {
        /// <summary>
        /// 10.5.8 请勿修改段落样式失真
        /// </summary>
        /// <returns>准确度最高的段落格式</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetTextParagraphFormatAccurate(string checkText, byte flag)
        {
            // Stays "" when no paragraph matches or when flag has no branch here (16 and above),
            // because the loop then runs to the end without assigning. The same "" also comes back
            // when a matched paragraph simply lacks the property.
            string resultFormat = "";
            // Lookups that have no try of their own end here when their node is missing. These are
            // flags 0, 2 and 11, the style read of flag 5, the defaults call of flag 6 and the
            // int.Parse of flag 1. SelectSingleNode then returns null, and the .Value access
            // throws.
            try
            {
                // The XPath takes only paragraphs that are direct children of w:body, so
                // paragraphs inside tables or other containers are never compared.
                XmlNodeList pAllList = xDoc.SelectNodes(@"/w:document/w:body/w:p", NamespaceManager);

                // Runs in document order, and every handled flag ends its branch with break. The
                // first matching paragraph alone decides the result, even when later paragraphs
                // carry the same text.
                foreach (XmlNode item in pAllList)
                {
                    // InnerText joins every descendant text node, including field-code or deleted
                    // text held in the XML. Only that joined text is trimmed, not checkText, so a
                    // checkText with its own outer spaces never matches, and a null checkText
                    // simply never matches.
                    if (item.InnerText.Trim() == checkText)
                    {
                        // Flag 0 returns the style id from w:pStyle exactly as written. It has no
                        // fallback, so a paragraph without pStyle throws and yields "未检出".
                        if (flag == 0)
                        {
                            resultFormat = item.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                            break;
                        }
                        else if (flag == 1)
                        {
                            // Flag 1 finds the outline level in up to three steps: the direct
                            // w:outlineLvl, then the style's value under key 0, then the document
                            // default under key 2. Each step runs only while the string is still
                            // empty.
                            try
                            {
                                resultFormat = item.SelectSingleNode(@"w:pPr/w:outlineLvl/@w:val", NamespaceManager).Value;
                            }
                            catch 
                            {
                                resultFormat = "";
                            }
                            if (resultFormat.Length == 0)
                            {
                                // The catch below is empty. If the style id was read but
                                // GetParagraphAttributeBypStyle then throws, resultFormat keeps
                                // that id, the defaults step is skipped, and int.Parse below gets
                                // the id.
                                try
                                {
                                    resultFormat = item.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                    resultFormat = GetParagraphAttributeBypStyle(resultFormat, 0);
                                }
                                catch 
                                {
                                }
                            }
                            if (resultFormat.Length == 0)
                            {
                                try 
                                {
                                    resultFormat = GetParagraphAttributeDefaults(2);
                                }
                                catch 
                                {
                                }
                            }

                            // Parsing normalizes the level text, so "01" becomes "1". If all three
                            // steps left "" or non-numeric text, int.Parse throws and the outer
                            // catch returns "", because flag is 1.
                            int intValue = int.Parse(resultFormat);
                            resultFormat = intValue.ToString();
                            break;
                        }
                        else if (flag == 2)
                        {
                            // Flag 2 reads justification only from w:jc. There is no style or
                            // default fallback, so alignment that exists only on the style gives
                            // "未检出".
                            resultFormat = item.SelectSingleNode(@"w:pPr/w:jc/@w:val", NamespaceManager).Value;
                            break;
                        }
                        else if (flag == 3)
                        {
                            // Flag 3 returns line spacing from w:spacing/@w:line as raw text,
                            // without int normalization. If it is absent, the style value under
                            // key 11 is used. If pStyle is missing, or the style lookup throws,
                            // the result is "". There is no defaults step.
                            try
                            {
                                resultFormat = item.SelectSingleNode(@"w:pPr/w:spacing/@w:line", NamespaceManager).Value;
                            }
                            catch 
                            {
                                resultFormat = "";
                            }
                            if (resultFormat.Length != 0)
                            {
                                break;
                            }
                            try
                            {
                                resultFormat = item.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                resultFormat = GetParagraphAttributeBypStyle(resultFormat, 11);
                                break;
                            }
                            catch 
                            {
                                resultFormat = "";
                                break;
                            }
                        }
                        else if (flag == 4 || flag == 7 || flag == 8 || flag == 9 || flag == 10 || flag == 15)
                        {
                            // Flags 4, 7, 8, 9 and 10 share one pattern. Each reads one w:ind or
                            // w:spacing attribute and passes it through int.Parse, so "0420" comes
                            // back as "420". When the attribute is absent or not an integer, each
                            // falls back to the style lookup with its own key. Flag 15 joins two
                            // attributes. None of them consults document defaults, so "" is a
                            // possible result.
                            if (flag == 4)
                            {
                                try
                                {
                                    // Flag 4 reads the left indent from w:left, with style key 2
                                    // as fallback. Every step here is caught, so this flag reaches
                                    // the outer catch only through failures outside the branch,
                                    // and then also gets "".
                                    int intValue = int.Parse(item.SelectSingleNode(@"w:pPr/w:ind/@w:left", NamespaceManager).Value);
                                    resultFormat = intValue.ToString();
                                }
                                catch 
                                {
                                    resultFormat = "";
                                }
                                if (resultFormat == "")
                                {
                                    try
                                    {
                                        resultFormat = item.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                        resultFormat = GetParagraphAttributeBypStyle(resultFormat, 2);
                                    }
                                    catch 
                                    {
                                        resultFormat = "";
                                    }
                                }
                            }
                            else if (flag == 15)
                            {
                                try
                                {
                                    // Flag 15 needs both w:leftChars and w:left. For example,
                                    // leftChars "200" and left "420" give "200,420". If either is
                                    // missing, or left is not an integer, the pair is dropped and
                                    // the style value under key 13 is used. Only left is parsed,
                                    // and leftChars stays raw text.
                                    resultFormat = item.SelectSingleNode(@"w:pPr/w:ind/@w:leftChars", NamespaceManager).Value;
                                    resultFormat = resultFormat + "," + int.Parse(item.SelectSingleNode(@"w:pPr/w:ind/@w:left", NamespaceManager).Value).ToString();
                                }
                                catch
                                {
                                    resultFormat = "";
                                }
                                if (resultFormat == "")
                                {
                                    try
                                    {
                                        resultFormat = item.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                        resultFormat = GetParagraphAttributeBypStyle(resultFormat, 13);
                                    }
                                    catch
                                    {
                                        resultFormat = "";
                                    }
                                }
                            }
                            else if (flag == 7)
                            {
                                try
                                {
                                    // Flag 7 reads the first-line indent as an integer, with style
                                    // key 3 as fallback. Flag 6 reads the same attribute unparsed
                                    // and also tries the defaults.
                                    int intValue = int.Parse(item.SelectSingleNode(@"w:pPr/w:ind/@w:firstLine", NamespaceManager).Value);
                                    resultFormat = intValue.ToString();
                                }
                                catch 
                                {
                                    resultFormat = "";
                                }
                                if (resultFormat == "")
                                {
                                    try
                                    {
                                        resultFormat = item.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                        resultFormat = GetParagraphAttributeBypStyle(resultFormat, 3);
                                    }
                                    catch 
                                    {
                                        resultFormat = "";
                                    }
                                }
                            }
                            else if (flag == 8)
                            {
                                try
                                {
                                    // Flag 8 reads the right indent from w:right, with style key 4
                                    // as fallback.
                                    int intValue = int.Parse(item.SelectSingleNode(@"w:pPr/w:ind/@w:right", NamespaceManager).Value);
                                    resultFormat = intValue.ToString();
                                }
                                catch 
                                {
                                    resultFormat = "";
                                }
                                if (resultFormat == "")
                                {
                                    try
                                    {
                                        resultFormat = item.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                        resultFormat = GetParagraphAttributeBypStyle(resultFormat, 4);
                                    }
                                    catch 
                                    {
                                        resultFormat = "";
                                    }
                                }
                            }
                            else if (flag == 9)
                            {
                                try
                                {
                                    // Flag 9 reads the space before from w:spacing/@w:before, with
                                    // style key 7 as fallback.
                                    int intValue = int.Parse(item.SelectSingleNode(@"w:pPr/w:spacing/@w:before", NamespaceManager).Value);
                                    resultFormat = intValue.ToString();
                                }
                                catch 
                                {
                                    resultFormat = "";
                                }
                                if (resultFormat == "")
                                {
                                    try
                                    {
                                        resultFormat = item.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                        resultFormat = GetParagraphAttributeBypStyle(resultFormat, 7);
                                    }
                                    catch 
                                    {
                                        resultFormat = "";
                                    }
                                }
                            }
                            else if (flag == 10)
                            {
                                try
                                {
                                    // Flag 10 reads the space after from w:spacing/@w:after, with
                                    // style key 8 as fallback. Parse and ToString happen in one
                                    // expression, with the same "" result when either fails.
                                    resultFormat = int.Parse(item.SelectSingleNode(@"w:pPr/w:spacing/@w:after", NamespaceManager).Value).ToString();
                                }
                                catch 
                                {
                                    resultFormat = "";
                                }
                                if (resultFormat == "")
                                {
                                    try
                                    {
                                        resultFormat = item.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                        resultFormat = GetParagraphAttributeBypStyle(resultFormat, 8);
                                    }
                                    catch 
                                    {
                                        resultFormat = "";
                                    }
                                }
                            }
                            // One break serves all six flags above, after whichever inner branch
                            // ran.
                            break;
                        }
                        else if (flag == 5)
                        {
                            // Flag 5 reads w:leftChars and w:left independently and keeps both as
                            // raw text, unlike flag 15. A missing leftChars leaves a leading
                            // comma, so left "420" alone gives ",420". Only a missing w:left
                            // switches to the style value under key 1.
                            string leftChars = "";
                            string leftLine = "";
                            try
                            {
                                leftChars = item.SelectSingleNode(@"w:pPr/w:ind/@w:leftChars", NamespaceManager).Value;
                            }
                            catch
                            { }
                            try
                            {
                                leftLine = item.SelectSingleNode(@"w:pPr/w:ind/@w:left", NamespaceManager).Value;
                            }
                            catch
                            { }
                            if (leftLine.Length == 0)
                            {
                                // This style read has no try. A paragraph with neither w:left nor
                                // w:pStyle therefore throws, and the method returns "未检出".
                                leftLine = item.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                resultFormat = GetParagraphAttributeBypStyle(leftLine, 1);
                            }
                            else
                            {
                                resultFormat = leftChars + "," + leftLine;
                            }
                            // The text built above, either the direct "chars,left" pair or the
                            // style value, goes to GetNumberingText, and its return value becomes
                            // the result.
                            resultFormat=GetNumberingText(resultFormat);
                            break;

                        }
                        else if (flag == 6)
                        {
                            // Flag 6 reads the first-line indent as raw text, then tries the style
                            // value under key 5, then the document default under key 1. The
                            // defaults call has no inner try, so a throw there returns "未检出".
                            try 
                            {
                                resultFormat = item.SelectSingleNode(@"w:pPr/w:ind/@w:firstLine", NamespaceManager).Value;
                            }
                            catch 
                            {
                                resultFormat = "";
                            }
                            if (resultFormat.Length == 0)
                            {
                                try
                                {
                                    resultFormat = item.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                    resultFormat = GetParagraphAttributeBypStyle(resultFormat, 5);
                                }
                                catch 
                                {
                                    resultFormat = "";
                                }
                            }
                            if (resultFormat.Length != 0)
                            {
                                break;
                            }
                            resultFormat = GetParagraphAttributeDefaults(1);
                            break;
                        }
                        else if (flag == 11)
                        {
                            // Flag 11 reads no direct attribute. It always asks for the style
                            // value under key 9, and a paragraph without w:pStyle gives "未检出".
                            resultFormat = item.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                            resultFormat = GetParagraphAttributeBypStyle(resultFormat, 9);
                            break;
                        }
                        else if (flag == 12)
                        {
                            try 
                            {
                                // Flag 12 takes the Name of the paragraph-mark w:rPr element,
                                // which is its qualified element name, such as "w:rPr". A
                                // non-empty result here only shows that the element exists, not
                                // what it sets.
                                resultFormat = item.SelectSingleNode(@"w:pPr/w:rPr", NamespaceManager).Name;
                            }
                            catch 
                            {
                                resultFormat = "";
                            }
                            if (resultFormat.Length != 0)
                            {
                                break;
                            }
                            try
                            {
                                // Without w:rPr, the style value under key 10 is used. If pStyle
                                // is absent, the result stays "". If the style lookup throws after
                                // the id was read, the id itself is returned, because this catch
                                // does not reset it.
                                resultFormat = item.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                resultFormat = GetParagraphAttributeBypStyle(resultFormat, 10);
                                break;
                            }
                            catch 
                            {
                                break;
                            }
                        }
                        else if (flag == 13)
                        {
                            try
                            {
                                // Flag 13 reads the w:kinsoku value directly and returns "" when
                                // it is absent. There is no style or default fallback.
                                resultFormat = item.SelectSingleNode(@"w:pPr/w:kinsoku/@w:val", NamespaceManager).Value;
                                break;
                            }
                            catch 
                            {
                                resultFormat = "";
                                break;
                            }
                        }
                        else if (flag == 14)
                        {
                            try
                            {
                                // Flag 14 returns a direct w:wordWrap value unchanged.
                                resultFormat = item.SelectSingleNode(@"w:pPr/w:wordWrap/@w:val", NamespaceManager).Value;
                            }
                            catch 
                            {
                                resultFormat = "";
                            }
                            if (resultFormat.Length != 0)
                            {
                                break;
                            }
                            try
                            {
                                // When w:wordWrap is absent, the style id is taken next. If there
                                // is no style, the code tries a w:rFonts attribute on the
                                // paragraph-mark w:rPr. Whatever remains, possibly "", goes to the
                                // style lookup under key 12 unchecked.
                                resultFormat = item.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                            }
                            catch 
                            {
                                resultFormat = "";
                            }
                            if (resultFormat.Length == 0)
                            {
                                try
                                {
                                    resultFormat = item.SelectSingleNode(@"w:pPr/w:rPr/@w:rFonts", NamespaceManager).Value;
                                }
                                catch 
                                {
                                    resultFormat = "";
                                }
                            }
                            resultFormat = GetParagraphAttributeBypStyle(resultFormat, 12);
                            break;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                // Flags 1 and 4 report a failure as "", the same as a missing value. Every other
                // flag reports "未检出", which differs from the empty result.
                if (flag == 1 || flag == 4)
                {
                    resultFormat = "";
                }
                else
                {
                    resultFormat = "未检出";
                }
            }

            return resultFormat;
        }

        /// <summary>
        /// 10.5.8 请勿修改段落样式失真
        /// </summary>
        /// <returns>准确度最高的段落格式</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetTextParagraphFormatAccurateWithPartText(string checkText, byte flag)
        {
            // Handles flags the same way as the exact-match method above, with two differences: a
            // paragraph matches when its trimmed text contains checkText, and flag 16 is added.
            // Flags above 16, and text that no paragraph contains, still give "".
            string resultFormat = "";
            try
            {
                // Only direct w:body paragraphs are scanned, as in the exact-match method, so
                // matches inside tables are not seen.
                XmlNodeList pAllList = xDoc.SelectNodes(@"/w:document/w:body/w:p", NamespaceManager);

                foreach (XmlNode item in pAllList)
                {
                    // The first paragraph that contains checkText wins, so a short checkText can
                    // hit an earlier paragraph than the one intended. An empty checkText matches
                    // the first body paragraph. A null checkText makes Contains throw, which gives
                    // "" for flags 1 and 4 and "未检出" otherwise.
                    if (item.InnerText.Trim().Contains(checkText))
                    {
                        if (flag == 0)
                        {
                            // With no pStyle, the null node throws, and the result becomes "未检出".
                            resultFormat = item.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                            break;
                        }
                        else if (flag == 1)
                        {
                            try 
                            {
                                // The outline-level chain (direct value, style key 0, default key
                                // 2) runs in the same order as in the exact-match method.
                                resultFormat = item.SelectSingleNode(@"w:pPr/w:outlineLvl/@w:val", NamespaceManager).Value;
                            }
                            catch 
                            {
                                resultFormat = "";
                            }
                            if (resultFormat.Length == 0)
                            {
                                try
                                {
                                    resultFormat = item.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                    resultFormat = GetParagraphAttributeBypStyle(resultFormat, 0);
                                }
                                catch 
                                {
                                }
                            }
                            if (resultFormat.Length == 0)
                            {
                                try 
                                {
                                    resultFormat = GetParagraphAttributeDefaults(2);
                                }
                                catch 
                                {
                                }
                            }

                            // If no step found a value, resultFormat is "" and this parse throws,
                            // which leads to "" through the outer catch. Otherwise the text is
                            // normalized, so "03" gives "3".
                            int intValue = int.Parse(resultFormat);
                            resultFormat = intValue.ToString();
                            break;
                        }
                        else if (flag == 2)
                        {
                            // Here too, alignment has no fallback.
                            resultFormat = item.SelectSingleNode(@"w:pPr/w:jc/@w:val", NamespaceManager).Value;
                            break;
                        }
                        else if (flag == 3)
                        {
                            try
                            {
                                // The raw line value is returned as soon as it is non-empty. The
                                // style value comes only after it.
                                resultFormat = item.SelectSingleNode(@"w:pPr/w:spacing/@w:line", NamespaceManager).Value;
                            }
                            catch 
                            {
                                resultFormat = "";
                            }
                            if (resultFormat.Length != 0)
                            {
                                break;
                            }
                            try
                            {
                                resultFormat = item.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                resultFormat = GetParagraphAttributeBypStyle(resultFormat, 11);
                                break;
                            }
                            catch 
                            {
                                resultFormat = "";
                                break;
                            }
                        }
                        else if (flag == 4 || flag == 7 || flag == 8 || flag == 9 || flag == 10||flag==15)
                        {
                            if (flag == 4)
                            {
                                try
                                {
                                    // An indent written as a non-integer, such as "420.5", fails
                                    // int.Parse and is treated like a missing attribute, so style
                                    // key 2 is used instead.
                                    int intValue = int.Parse(item.SelectSingleNode(@"w:pPr/w:ind/@w:left", NamespaceManager).Value);
                                    resultFormat = intValue.ToString();
                                }
                                catch 
                                {
                                    resultFormat = "";
                                }
                                if (resultFormat == "")
                                {
                                    try
                                    {
                                        resultFormat = item.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                        resultFormat = GetParagraphAttributeBypStyle(resultFormat, 2);
                                    }
                                    catch 
                                    {
                                        resultFormat = "";
                                    }
                                }
                            }
                            else if (flag == 15)
                            {
                                try
                                {
                                    // If leftChars is present but left is missing, the first
                                    // assignment has already run. The catch then clears it back to
                                    // "" before the style lookup.
                                    resultFormat = item.SelectSingleNode(@"w:pPr/w:ind/@w:leftChars", NamespaceManager).Value;
                                    resultFormat = resultFormat + "," + int.Parse(item.SelectSingleNode(@"w:pPr/w:ind/@w:left", NamespaceManager).Value).ToString();
                                }
                                catch
                                {
                                    resultFormat = "";
                                }
                                if (resultFormat == "")
                                {
                                    try
                                    {
                                        resultFormat = item.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                        resultFormat = GetParagraphAttributeBypStyle(resultFormat, 13);
                                    }
                                    catch
                                    {
                                        resultFormat = "";
                                    }
                                }
                            }
                            else if (flag == 7)
                            {
                                try
                                {
                                    // A negative first-line value such as "-210" parses and keeps
                                    // its sign.
                                    int intValue = int.Parse(item.SelectSingleNode(@"w:pPr/w:ind/@w:firstLine", NamespaceManager).Value);
                                    resultFormat = intValue.ToString();
                                }
                                catch 
                                {
                                    resultFormat = "";
                                }
                                if (resultFormat == "")
                                {
                                    try
                                    {
                                        resultFormat = item.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                        resultFormat = GetParagraphAttributeBypStyle(resultFormat, 3);
                                    }
                                    catch 
                                    {
                                        resultFormat = "";
                                    }
                                }
                            }
                            else if (flag == 8)
                            {
                                try
                                {
                                    // The right indent goes through the same parse-then-style
                                    // pattern, with key 4.
                                    int intValue = int.Parse(item.SelectSingleNode(@"w:pPr/w:ind/@w:right", NamespaceManager).Value);
                                    resultFormat = intValue.ToString();
                                }
                                catch 
                                {
                                    resultFormat = "";
                                }
                                if (resultFormat == "")
                                {
                                    try
                                    {
                                        resultFormat = item.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                        resultFormat = GetParagraphAttributeBypStyle(resultFormat, 4);
                                    }
                                    catch 
                                    {
                                        resultFormat = "";
                                    }
                                }
                            }
                            else if (flag == 9)
                            {
                                try
                                {
                                    // The space-before value goes through the same pattern, with
                                    // key 7.
                                    int intValue = int.Parse(item.SelectSingleNode(@"w:pPr/w:spacing/@w:before", NamespaceManager).Value);
                                    resultFormat = intValue.ToString();
                                }
                                catch 
                                {
                                    resultFormat = "";
                                }
                                if (resultFormat == "")
                                {
                                    try
                                    {
                                        resultFormat = item.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                        resultFormat = GetParagraphAttributeBypStyle(resultFormat, 7);
                                    }
                                    catch 
                                    {
                                        resultFormat = "";
                                    }
                                }
                            }
                            else if (flag == 10)
                            {
                                try
                                {
                                    // The space-after value goes through the same pattern, with
                                    // key 8.
                                    resultFormat = int.Parse(item.SelectSingleNode(@"w:pPr/w:spacing/@w:after", NamespaceManager).Value).ToString();
                                }
                                catch 
                                {
                                    resultFormat = "";
                                }
                                if (resultFormat == "")
                                {
                                    try
                                    {
                                        resultFormat = item.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                        resultFormat = GetParagraphAttributeBypStyle(resultFormat, 8);
                                    }
                                    catch 
                                    {
                                        resultFormat = "";
                                    }
                                }
                            }
                            // The shared break ends the scan after the first containing paragraph.
                            break;
                        }
                        else if (flag == 5)
                        {
                            string leftChars = "";
                            string leftLine = "";
                            try
                            {
                                // Both reads tolerate a missing attribute, leaving its string
                                // empty.
                                leftChars = item.SelectSingleNode(@"w:pPr/w:ind/@w:leftChars", NamespaceManager).Value;
                            }
                            catch
                            { }
                            try
                            {
                                leftLine = item.SelectSingleNode(@"w:pPr/w:ind/@w:left", NamespaceManager).Value;
                            }
                            catch
                            { }
                            if (leftLine.Length == 0)
                            {
                                // This read is unguarded, so a paragraph with neither w:left nor
                                // w:pStyle yields "未检出".
                                leftLine = item.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                resultFormat = GetParagraphAttributeBypStyle(leftLine, 1);
                            }
                            else 
                            {
                                resultFormat = leftChars + "," + leftLine;
                            }
                            // The combined or style text goes to GetNumberingText.
                            resultFormat = GetNumberingText(resultFormat);
                            break;

                        }
                        else if (flag == 16)
                        {
                            // Flag 16 builds the same text as flag 5: "leftChars,left" from the
                            // paragraph, or the style value under key 1 when w:left is absent. It
                            // passes that text to GetNumberingSymbol instead of GetNumberingText.
                            // Flag 16 exists only in this containment variant.
                            string leftChars = "";
                            string leftLine = "";
                            try
                            {
                                leftChars = item.SelectSingleNode(@"w:pPr/w:ind/@w:leftChars", NamespaceManager).Value;
                            }
                            catch
                            { }
                            try
                            {
                                leftLine = item.SelectSingleNode(@"w:pPr/w:ind/@w:left", NamespaceManager).Value;
                            }
                            catch
                            { }
                            if (leftLine.Length == 0)
                            {
                                // As in flag 5, this read has no try. A missing pStyle goes to the
                                // outer catch and gives "未检出".
                                leftLine = item.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                resultFormat = GetParagraphAttributeBypStyle(leftLine, 1);
                            }
                            else
                            {
                                resultFormat = leftChars + "," + leftLine;
                            }
                            resultFormat = GetNumberingSymbol(resultFormat);
                            break;

                        }
                        else if (flag == 6)
                        {
                            try 
                            {
                                // The first-line value is kept as raw text here, without int
                                // normalization.
                                resultFormat = item.SelectSingleNode(@"w:pPr/w:ind/@w:firstLine", NamespaceManager).Value;
                            }
                            catch 
                            {
                                resultFormat = "";
                            }
                            if (resultFormat.Length == 0)
                            {
                                try
                                {
                                    resultFormat = item.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                    resultFormat = GetParagraphAttributeBypStyle(resultFormat, 5);
                                }
                                catch 
                                {
                                    resultFormat = "";
                                }
                            }
                            if (resultFormat.Length != 0)
                            {
                                break;
                            }
                            // Document defaults are reached only when both the direct value and
                            // the style value are empty.
                            resultFormat = GetParagraphAttributeDefaults(1);
                            break;
                        }
                        else if (flag == 11)
                        {
                            // Style key 9 is always used. A missing pStyle throws and gives "未检出".
                            resultFormat = item.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                            resultFormat = GetParagraphAttributeBypStyle(resultFormat, 9);
                            break;
                        }
                        else if (flag == 12)
                        {
                            try 
                            {
                                // This returns the element name, not its content, as in the
                                // exact-match variant.
                                resultFormat = item.SelectSingleNode(@"w:pPr/w:rPr", NamespaceManager).Name;
                            }
                            catch 
                            {
                                resultFormat = "";
                            }
                            if (resultFormat.Length != 0)
                            {
                                break;
                            }
                            try
                            {
                                // If the style lookup throws after the id was read, this catch
                                // keeps the id as the result.
                                resultFormat = item.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                                resultFormat = GetParagraphAttributeBypStyle(resultFormat, 10);
                                break;
                            }
                            catch 
                            {
                                break;
                            }
                        }
                        else if (flag == 13)
                        {
                            try
                            {
                                // The kinsoku value has no fallback. Its absence yields "".
                                resultFormat = item.SelectSingleNode(@"w:pPr/w:kinsoku/@w:val", NamespaceManager).Value;
                                break;
                            }
                            catch 
                            {
                                resultFormat = "";
                                break;
                            }
                        }
                        else if (flag == 14)
                        {
                            try
                            {
                                // The wordWrap, style id, rFonts order is the same as in the
                                // exact-match variant, ending in the key 12 lookup.
                                resultFormat = item.SelectSingleNode(@"w:pPr/w:wordWrap/@w:val", NamespaceManager).Value;
                            }
                            catch 
                            {
                                resultFormat = "";
                            }
                            if (resultFormat.Length != 0)
                            {
                                break;
                            }
                            try
                            {
                                resultFormat = item.SelectSingleNode(@"w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                            }
                            catch 
                            {
                                resultFormat = "";
                            }
                            if (resultFormat.Length == 0)
                            {
                                try
                                {
                                    resultFormat = item.SelectSingleNode(@"w:pPr/w:rPr/@w:rFonts", NamespaceManager).Value;
                                }
                                catch 
                                {
                                    resultFormat = "";
                                }
                            }
                            resultFormat = GetParagraphAttributeBypStyle(resultFormat, 12);
                            break;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                // On failure, flags 1 and 4 give "" and all other flags give "未检出".
                if (flag == 1 || flag == 4)
                {
                    resultFormat = "";
                }
                else
                {
                    resultFormat = "未检出";
                }
            }

            return resultFormat;
        }
        //10.5.9 请勿修改段落内容失真
        /// <summary>
        ///  获取段落InnerText或者InnerXml
        /// </summary>
        /// <param name="paragraphIndex">段落Index</param>
        /// <param name="flag">0:返回段落InnerText;1:返回段落InnerXml</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetParagraphText(int paragraphIndex, int flag)
        {
            // Returns "" for any flag other than 0 or 1, because neither branch assigns.
            string resultText = "";
            try
            {
                // The index counts only direct w:body paragraphs, in the same order the lookup
                // methods scan, so table paragraphs are skipped.
                XmlNodeList pAllList = xDoc.SelectNodes(@"/w:document/w:body/w:p", NamespaceManager);

                if (flag == 0)
                {
                    // XmlNodeList's indexer returns null for an index outside the list, including
                    // negative ones. The property access then throws, and the catch returns "未检出".
                    // The text is returned untrimmed.
                    resultText = pAllList[paragraphIndex].InnerText;
                }
                else if (flag == 1)
                {
                    // InnerXml holds the paragraph's child markup, such as pPr and runs, without
                    // the enclosing w:p element.
                    resultText = pAllList[paragraphIndex].InnerXml;
                }
            }
            catch
            {
                resultText = "未检出";
            }
            return resultText;
        }


        /// <summary>
        /// 获取所有段落Text
        /// </summary>
        /// <param name="flag">0未返回段落InnerText</param>
        /// <returns>所有段落Text</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetAllParagraphText(int flag)
        {
            // flag is never read, so every call returns the same text whatever its value.
            string resultText = "";

            try
            {
                XmlNodeList pAllList = xDoc.SelectNodes(@"/w:document/w:body/w:p", NamespaceManager);

                // Texts are joined with no separator, so paragraphs "A" and "B" give "AB" and the
                // paragraph boundaries cannot be recovered. An empty body gives "".
                foreach (XmlNode item in pAllList)
                {
                    // Each paragraph's text is added untrimmed, unlike the matching in the lookup
                    // methods.
                    resultText += item.InnerText;
                }
            }
            catch 
            {
                // Any failure discards the text gathered so far and returns only the marker
                // string.
                resultText = "未检出";
            }
            return resultText;
        }

    }
}
