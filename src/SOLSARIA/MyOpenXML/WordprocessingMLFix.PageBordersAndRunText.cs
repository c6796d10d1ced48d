/*
 * Reads page, paragraph and run formatting from the WordprocessingML document held in the shared
 * xDoc, and returns each answer as a string or number. Every method runs XPath queries through the
 * shared NamespaceManager. GetPageRange reloads xDoc from word/document.xml under WordBasePath, so
 * the other methods see whatever it last loaded. JugeTextFormat, GetRunText and
 * JugeTextParagraphFormat rebuild a paragraph's text by joining the w:t of its w:r children, and
 * they stop at the first paragraph that matches. Most failed lookups are caught and turned into
 * fallback strings such as "0", "" or "空白" instead of exceptions.
 */
using System;
using System.Xml;

namespace SOLSARIA.MyOpenXML
{
    public partial class WordprocessingMLFix
    {
        /// <summary>
        /// 获取页边距，并返回页面线
        /// </summary>
        public static string GetPageBorders(byte flag)
        {
            // The result is four fields joined by ';' (margin, val, sz, space). A missing first field
            // becomes "0" and each missing later field becomes "空白", so the string always has four
            // fields unless the outer catch replaces it with "0".
            string ret = "";
            string paraType="";
            try
            {
                // Only the first w:sectPr in document order is used. If there is none, the method
                // returns an empty string rather than four fields.
                XmlNode nDocument = xDoc.SelectSingleNode("//w:sectPr", NamespaceManager);
                if (nDocument != null)
                {
                    // A flag outside 0..3 leaves paraType empty, so no lookup below
                    // succeeds.
                    switch (flag)//{ 0 zuo, 1 you, 2 shan, 3xia}
                    {
                        case 0:
                            paraType = "left";
                            break;
                        case 1:
                            paraType = "right";
                            break;
                        case 2:
                            paraType = "top";
                            break;
                        case 3:
                            paraType = "bottom";
                            break;
                    }

                    try
                    {
                        // The XPath starts with "//", so it searches the whole document rather
                        // than only under the w:sectPr found above. The first field is the margin
                        // on that side, and the others come from the page border of that side.
                        // A missing node gives a null reference, which the catch turns into "0".
                        ret = nDocument.SelectSingleNode("//w:pgMar/@w:" + paraType, NamespaceManager).Value;
                    }
                    catch
                    {
                        ret = "0";
                    }
                    try
                    {
                        ret += ";" + nDocument.SelectSingleNode("//w:pgBorders/w:" + paraType + "/@w:val", NamespaceManager).Value;
                    }
                    catch
                    {
                        // Each border field fails on its own, so a side with a margin of 1800 and
                        // no border gives "1800;空白;空白;空白", while a full border could give
                        // "1800;single;4;24".
                        ret += ";空白";
                    }
                    try
                    {
                        ret += ";" + nDocument.SelectSingleNode("//w:pgBorders/w:" + paraType + "/@w:sz", NamespaceManager).Value;
                    }
                    catch
                    {
                        ret += ";空白";
                    }
                    try
                    {
                        ret += ";" + nDocument.SelectSingleNode("//w:pgBorders/w:" + paraType + "/@w:space", NamespaceManager).Value;
                    }
                    catch
                    {
                        ret += ";空白";
                    }
                }
               
            }
            catch 
            {
                ret = "0";
            }
            return ret;

        }

        /// <summary>
        /// 获取页边距，并返回页面值
        /// </summary>
        public static string GetPageBordersAttrue(byte flag, string attrue)
        {
            // attrue is put after '@' as it stands, so it must carry its own prefix. For example,
            // flag 0 with "w:sz" queries //w:pgBorders/w:left/@w:sz, whereas GetPageBorders adds
            // "w:" itself.
            string ret = "";
            string paraType = "";
            try
            {
                // With no w:sectPr the result stays empty. A flag outside 0..3 leaves paraType
                // empty, the XPath ends in "w:/@", cannot be evaluated, and the inner catch gives
                // "0".
                XmlNode nDocument = xDoc.SelectSingleNode("//w:sectPr", NamespaceManager);
                if (nDocument != null)
                {
                    switch (flag)//{ 0 zuo, 1 you, 2 shan, 3xia}
                    {
                        case 0:
                            paraType = "left";
                            break;
                        case 1:
                            paraType = "right";
                            break;
                        case 2:
                            paraType = "top";
                            break;
                        case 3:
                            paraType = "bottom";
                            break;
                    }

                    try
                    {
                        ret = nDocument.SelectSingleNode("//w:pgBorders/w:" + paraType + "/@" + attrue, NamespaceManager).Value;
                    }
                    catch
                    {
                        // ret is still empty here, so appending yields just "0".
                        ret += "0";
                    }
                }

            }
            catch
            {
                ret = "0";
            }
            return ret;

        }

        /// <summary>
        /// Reloads the shared xDoc from word/document.xml, then classifies the page size by exact
        /// w:w and w:h attribute strings on any w:pgSz. The four pairs are tried in order and the
        /// first hit wins; the first two swap width and height, as do the last two. A size matching
        /// none keeps the default "等级二", and a failed load or query gives "0". After this call the
        /// other methods read the reloaded document.
        /// </summary>
        public static string GetPageRange()
        {

            string ret = "等级二";
            try
            {
                xDoc.Load(WordBasePath + @"word/document.xml");
                if (xDoc.SelectSingleNode("//w:pgSz[@w:w='11906' and @w:h='16838']", NamespaceManager) != null)
                {
                    ret = "等级一";
                }
                else if (xDoc.SelectSingleNode("//w:pgSz[@w:w='16838' and @w:h='11906']", NamespaceManager) != null)
                {
                    ret = "等级一：横着";
                }
                else if (xDoc.SelectSingleNode("//w:pgSz[@w:w='18312' and @w:h='16160']", NamespaceManager) != null)
                {
                    ret = "等级二：横着"; 
                }
                else if (xDoc.SelectSingleNode("//w:pgSz[@w:w='16160' and @w:h='18312']", NamespaceManager) != null)
                {
                    ret = "等级二";
                }
               
            }
            catch 
            {
                ret = "0";
            }
            return ret;

        }
        /// <summary>
        /// index counts only w:p elements that are direct children of w:body, so paragraphs inside
        /// tables are not counted. attribute must include its prefix, for example "w:before". A
        /// negative or too-large index throws, the fallback throws as well, and the result is "0".
        /// </summary>
        public static string GetParagraphSpace(int index,string attribute)
        {
            string ret = "0";
            try
            {
                XmlNodeList nBody =xDoc.SelectNodes("//w:body/w:p", NamespaceManager);
                try
                {
                    ret = nBody[index].SelectSingleNode("w:pPr/w:spacing/@" + attribute, NamespaceManager).Value;
                }
                catch
                {
                    // Clearing ret here is what sends a missing or empty attribute to the style
                    // fallback. Without it, ret would still hold "0" and the length check below
                    // would skip the fallback.
                    ret = "";
                }
                if (ret.Length == 0)
                {
                    // If the paragraph has no pStyle either, the null reference goes to the outer
                    // catch and the result is "0". When the attribute is missing, this path
                    // returns the same spacing attribute of the paragraph's style.
                    ret = nBody[index].SelectSingleNode("w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                    ret = GetParagraphAttributeBypStyle2(ret, "w:pPr/w:spacing/@" + attribute);
                }
            }
            catch 
            {
                ret = "0";
            }
            return ret;

        }
        /// <summary>
        /// line is overwritten for each direct w:body paragraph and parsed only after the loop, so
        /// the number returned is the one found for the last paragraph. For each paragraph the
        /// value comes from its own w:line, else from GetParagraphAttributeBypStyle(style, 2), else
        /// from GetParagraphAttributeDefaults(4).
        /// </summary>
        public static int GetMinParagraphSpaceLine()
        {
            int ret = 0;

            string line = "";
            try
            {
                XmlNodeList nBody = xDoc.SelectNodes("//w:body/w:p", NamespaceManager);
                foreach (XmlNode nPara in nBody)
                {
                    try
                    {
                        line = nPara.SelectSingleNode("w:pPr/w:spacing/@w:line", NamespaceManager).Value;
                    }
                    catch 
                    {
                        line = "";
                    }

                    if (line.Length == 0)
                    {
                        try
                        {
                            line = nPara.SelectSingleNode("w:pPr/w:pStyle/@w:val", NamespaceManager).Value;
                            line = GetParagraphAttributeBypStyle(line, 2);
                        }
                        catch
                        {
                            line = "";
                        }
                        if (line.Length == 0)
                        {
                            try
                            {
                                line = GetParagraphAttributeDefaults(4);
                            }
                            catch
                            {
                                // "428" is used only when the defaults call throws. An empty
                                // string it returns is kept and later fails the parse.
                                line = "428";
                            }
                        }

                    }
                }
                // A body with no paragraphs leaves line empty, so Int32.Parse throws
                // FormatException and the method returns 0. A non-numeric value gives 0 the same
                // way.
                ret = Int32.Parse(line);
            }
            catch 
            {
                ret = 0;
            }
            return ret;
        }


        /// <summary>
        /// Finds a direct w:body paragraph whose run text, joined from its first run, equals
        /// checkText exactly. It then judges every text run up to the last one needed against
        /// attribute, an XPath relative to w:r. flag 0 passes on equal values, flag 1 on different
        /// ones, flag 2 when the parsed integer is at least attributeValue, and flag 3 when it is
        /// greater. "1" means all judged runs passed. An exception while judging abandons that
        /// paragraph, and the search moves on to the next one.
        /// </summary>
        public static string JugeTextFormat(string checkText, string attribute, string attributeValue, byte flag)
        {
            string ret = "0";
            string strSuTu = "";
            XmlNodeList strlist = xDoc.SelectNodes("//w:body/w:p", NamespaceManager);

            bool success = false;
            foreach (XmlNode p in strlist)
            {
                try
                {
                    XmlNodeList pTextLink = p.SelectNodes("w:r", NamespaceManager);
                    strSuTu = "";
                    int suIndex=0;
                    int suIndexEnd = 0;
                    // This concatenates w:t texts run by run until the joined text equals
                    // checkText exactly. suIndex marks the last run whose text is a prefix of
                    // checkText. A run without w:t is skipped and adds no text.
                    for (int j = 0; j < pTextLink.Count; j++)
                    {
                        if (pTextLink[j].SelectSingleNode("w:t", NamespaceManager) == null) continue;
                        if(checkText.IndexOf(pTextLink[j].SelectSingleNode("w:t", NamespaceManager).InnerText) ==0 )
                        {
                            suIndex = j;
                        }
                        strSuTu += pTextLink[j].SelectSingleNode("w:t", NamespaceManager).InnerText;
                        if (checkText == strSuTu)
                        {
                            suIndexEnd = j;
                            break;
                        }
                    }
                    // For runs "Hel", "lo", " world" and checkText "Hello", joining stops at run
                    // 1, so runs 0 and 1 are judged. checkText "lo" never matches, because joining
                    // always starts at the first run.
                    if (strSuTu == checkText)
                    {
                        // Every run in the range that holds text is judged, and the loop stops
                        // at the first run that fails.
                        for (int i = 0; i <= suIndexEnd; i++)
                        {
                            if (pTextLink[i].SelectSingleNode("w:t", NamespaceManager) == null) continue;
                            // A run without the attribute throws below and leaves "0".
                            ret = "0";
                        
                            if (flag == 0)
                            {
                                if (pTextLink[i].SelectSingleNode(attribute, NamespaceManager).Value != attributeValue)
                                {
                                    ret = "0";
                                }
                                else
                                {
                                    ret = "1";
                                }
                            }
                            else if(flag==1)
                            {
                                if (pTextLink[i].SelectSingleNode(attribute, NamespaceManager).Value == attributeValue)
                                {
                                    ret = "0";
                                }
                                else
                                {
                                    ret = "1";
                                }
                            }
                            else if (flag == 2)
                            {
                                // Flags 2 and 3 parse both values as integers. A non-numeric value
                                // throws and abandons this paragraph.
                                int attributeNumber = Int32.Parse(pTextLink[i].SelectSingleNode(attribute, NamespaceManager).Value);
                                if (attributeNumber < Int32.Parse(attributeValue))
                                {
                                    ret = "0";
                                }
                                else
                                {
                                    ret = "1";
                                }
                            }
                            else if (flag == 3)
                            {
                                int attributeNumber = Int32.Parse(pTextLink[i].SelectSingleNode(attribute, NamespaceManager).Value);
                                if (attributeNumber <= Int32.Parse(attributeValue))
                                {
                                    ret = "0";
                                }
                                else
                                {
                                    ret = "1";
                                }
                            }
                            // success is set once a run has been judged, and the check after this
                            // loop then ends the paragraph search. A flag above 3 judges nothing
                            // but still stops the search with "0".
                            success = true;
                            if (ret == "0")
                            {
                                break;
                            }
                        }
                    }
                    if (success)
                    {
                        break;
                    }
                }
                catch
                {

                }
            }

            return ret;
        }

        /// <summary>
        /// Returns the joined w:t text of the first direct w:body paragraph that equals checkText
        /// (flag 0) or contains it (flag 1). If none does, or the flag is any other value, it
        /// returns "0". Unlike JugeTextFormat, every run is joined before the comparison.
        /// </summary>
        public static string GetRunText(string checkText, int flag)
        {
            string ret = "0";
            string strSuTu = "";

            XmlNodeList strlist = xDoc.SelectNodes("//w:body/w:p", NamespaceManager);

            foreach (XmlNode p in strlist)
            {
                try
                {
                    XmlNodeList pTextLink = p.SelectNodes("w:r", NamespaceManager);
                    strSuTu = "";
                    for (int j = 0; j < pTextLink.Count; j++)
                    {
                        if (pTextLink[j].SelectSingleNode("w:t", NamespaceManager) == null) continue;
                        strSuTu += pTextLink[j].SelectSingleNode("w:t", NamespaceManager).InnerText;
                    }
                    if (flag == 0)
                    {
                        if (checkText == strSuTu)
                        {
                            ret = strSuTu;
                            break;
                        }
                    }
                    else if (flag == 1)
                    {
                        // For a paragraph "Hello world" and checkText "lo w", this returns "Hello
                        // world". An empty checkText matches the first paragraph, since IndexOf of
                        // an empty string is 0.
                        if (strSuTu.IndexOf(checkText)>=0)
                        {
                            ret = strSuTu;
                            break;
                        }
                    }
                }
                catch
                {
              
                }
            }

            return ret;
        }



        /// <summary>
        /// Judges a paragraph-level attribute, an XPath relative to the w:p, for the first direct
        /// w:body paragraph whose joined run text starts with checkText. flag 0 gives "1" when the
        /// value equals attributeValue, and flag 1 gives "1" when it differs; every other outcome
        /// is "0". For runs "Title", " 1", " more" and checkText "Title 1", joining stops after "
        /// 1".
        /// </summary>
        public static string JugeTextParagraphFormat(string checkText, string attribute, string attributeValue, byte flag)
        {
            string ret = "0";
            string strSuTu = "";
            XmlNodeList strlist = xDoc.SelectNodes("//w:body/w:p", NamespaceManager);
            
            bool success = false;
            foreach (XmlNode p in strlist)
            {
                try
                {
                    XmlNodeList pTextLink = p.SelectNodes("w:r", NamespaceManager);
                    strSuTu = "";
                    for (int j = 0; j < pTextLink.Count; j++)
                    {
                        int aa;
                    
                        // A run without w:t is skipped here instead of discarding the paragraph,
                        // as in JugeTextFormat.
                        try{
                             aa=checkText.IndexOf(pTextLink[j].SelectSingleNode("w:t", NamespaceManager).InnerText);
                        strSuTu += pTextLink[j].SelectSingleNode("w:t", NamespaceManager).InnerText;


                        if (checkText == strSuTu)
                        {
                            break;
                        }
                        }
                        catch
                        { }
                    }
                    // A joined text that only begins with checkText also qualifies. For example,
                    // "Title 12" qualifies for checkText "Title 1", because joining ends early
                    // only on an exact match.
                    if (strSuTu.IndexOf(checkText) == 0)
                    {
                        if (flag == 0)
                        {
                            // A missing attribute throws here, and the catch then ends the whole
                            // search with "0" instead of trying later paragraphs.
                            if (p.SelectSingleNode(attribute, NamespaceManager).Value == attributeValue)
                            {
                                ret = "1";
                            }
                        }
                        else if (flag == 1)
                        {
                            if (p.SelectSingleNode(attribute, NamespaceManager).Value != attributeValue)
                            {
                                ret = "1";
                            }
                        }
                        // The search ends at the first qualifying paragraph even when its
                        // judgement failed, so later paragraphs with the same text are never
                        // judged.
                        success = true;
                        break;
                    }
                    if (success)
                    {
                        break;
                    }
                }
                catch (Exception)
                {
                    ret = "0";
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Reads spacing or run text from every direct w:body paragraph whose InnerText contains
        /// checkText. Flags 1 and 2 overwrite ret for each match, so the last matching paragraph
        /// wins. Flag 3 keeps appending across all matches. Any other flag returns "" unless the
        /// outer catch runs.
        /// </summary>
        public static string GetTextParagraphFormat2(string checkText, byte flag)
        {
            
            string ret = "";
            try
            {

                XmlNodeList nPragList = xDoc.SelectNodes("//w:body/w:p", NamespaceManager);
                int i = 0;
                foreach (XmlNode nPara in nPragList)
                {
                    i++;
                    // InnerText covers all descendant text, including runs nested in other
                    // elements. A paragraph can therefore match here even though the run-joining
                    // methods would not see its text.
                    if (nPara.InnerText.IndexOf(checkText) >= 0)
                    {
                        if (flag == 1)
                        {
                            try
                            {
                                // Parsing and printing the number again normalises it, so "0360"
                                // becomes "360". A missing or non-numeric w:line gives "".
                                ret = Int32.Parse(nPara.SelectSingleNode("w:pPr/w:spacing/@w:line", NamespaceManager).Value).ToString();
                            }
                            catch
                            {
                                ret = "";
                            }
                        }
                        else if (flag == 2)
                        {
                            try
                            {
                                ret = nPara.SelectSingleNode("w:pPr/w:spacing/@w:before", NamespaceManager).Value + ";";
                            }
                            catch
                            {
                                ret = "";
                            }
                            try
                            {
                                // With before 120 and after 240 the result is "120;240;". A
                                // missing before leaves only "240;", and a missing after clears
                                // the whole value to "" even when before was read.
                                ret = ret + nPara.SelectSingleNode("w:pPr/w:spacing/@w:after", NamespaceManager).Value + ";";
                            }
                            catch
                            {
                                ret = "";
                            }
                        }
                        else if (flag == 3)
                        {
                            // For runs "A", a run with no text, then "B", the result is "A;0B;".
                            XmlNodeList pTexts = nPara.SelectNodes("w:r", NamespaceManager);
                            foreach (XmlNode pText in pTexts)
                            {
                                try
                                {
                                    // The text node inside w:t is read, and runs without it add
                                    // "0" with no separator.
                                    ret = ret + pText.SelectSingleNode("w:t/text()", NamespaceManager).Value + ";";
                                }
                                catch
                                {
                                    ret += "0";
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception)
            {

                if (flag == 1 || flag == 4)
                {
                    ret = "";
                }
                else 
                {
                    ret = "0";
                }
            }
            return ret;
        }

        /// <summary>
        /// Collects the w:pos of every w:tab under w:pPr/w:tabs in each direct w:body paragraph
        /// whose InnerText contains checkText, each followed by ';'. Tabs at 420 and 840 give
        /// "420;840;", and positions from several matching paragraphs run together in document
        /// order. No match, or no tabs, gives "". A tab without w:pos is skipped.
        /// </summary>
        public static string GetParagraphTabs(string checkText)
        {
            string ret = "";
            XmlNodeList nPragList = xDoc.SelectNodes("//w:body/w:p", NamespaceManager);
            foreach (XmlNode nPara in nPragList)
            {
                if (nPara.InnerText.IndexOf(checkText) >= 0)
                {
                    XmlNodeList pTabss = nPara.SelectNodes("w:pPr/w:tabs/w:tab", NamespaceManager);
                    foreach (XmlNode pTabs in pTabss)
                    {
                        try
                        {
                            ret = ret + pTabs.SelectSingleNode("@w:pos", NamespaceManager).Value + ";";
                        }
                        catch (Exception)
                        {
                        }
                    }

                }
            }

            return ret;
        }


    }

}
