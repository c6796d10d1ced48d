/*
 * Reads layout and text details out of the main document XML held in the shared xDoc, resolving
 * prefixes through the shared NamespaceManager, so both must be loaded before any method here
 * runs. Most methods walk the direct children of w:body in order and count paragraphs that carry
 * w:pPr, body-level w:sectPr elements, tables or section breaks to find the element a caller's
 * index points at. Results come back as strings whose parts are joined by ";", with "" or "null"
 * standing for a missing value. The header and footer readers call GetPageInfoInSection for a
 * relationship id, match it in l_FileCollection and load that part from under WordBasePath, while
 * the text box readers search inside mc:AlternateContent fallbacks.
 */
using Ionic.Zip;
using System;
using System.Xml;
using System.Windows.Forms;

namespace SOLSARIA.MyOpenXML
{
    public partial class WordprocessingMLFix
    {
        /// <summary>
        /// 获取段落属性，段落中是包含页面属性的
        /// </summary>
        /// <param name="sectionIndex">目标段落序号</param>
        /// <param name="flag">目标参数</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetPageInfoInSection(int sectionIndex, int flag)
        {
            string res = "";
            // sectionIndex is 1-based: the counter rises on each w:p that has a w:pPr child and on
            // each body-level w:sectPr, so the first such element is section 1.
            int sectionCount = 0;
            XmlNodeList nodes;
            XmlNode p;
            // mustBreak carries a "done" signal out of the switch and out of inner loops, since a
            // break there only leaves that switch or loop; cases that find nothing leave it false
            // and the scan goes on.
            bool mustBreak = false;
            nodes = xDoc.SelectNodes("/w:document/w:body/*", NamespaceManager);
            foreach (XmlNode node in nodes)
            {
                // Other body children such as w:tbl are neither counted nor examined.
                if (node.Name == "w:p" || node.Name == "w:sectPr")
                {
                    // p becomes the paragraph's w:pPr, or the w:sectPr element itself, and every
                    // case below queries relative to it.
                    if (node.Name == "w:p")
                    {
                        p = node.SelectSingleNode("w:pPr", NamespaceManager);
                    }
                    else
                    {
                        p = node;
                    }
                    if (p != null)
                    {
                        // A w:p without w:pPr leaves the count unchanged, so it is not a section
                        // of its own.
                        sectionCount++;
                    }
                    if (sectionCount == sectionIndex)
                    {
                        switch (flag)
                        {
                            case 0://是否页眉首页不同
                                // Only a w:titlePg that is a direct child of p counts, and the
                                // answer is the string "true" or "false", not a bool.
                                p = p.SelectSingleNode("w:titlePg", NamespaceManager);
                                if (p != null)
                                {
                                    res = "true";
                                }
                                else
                                {
                                    res = "false";
                                }
                                mustBreak = true;
                                break;
                            case 1://获取页眉连接信息
                                // The result has four parts in the order default, first, odd,
                                // even. A missing default reference leaves the first part empty
                                // while a missing later one writes "null"; references only for
                                // default rId7 and first rId8 give "rId7;rId8;null;null", and none
                                // at all give ";null;null;null".
                                try
                                {
                                    res = p.SelectSingleNode("w:headerReference[@w:type=\"default\"]/@r:id", NamespaceManager).Value;
                                }
                                catch
                                {
                                    res = "";
                                }
                                try
                                {
                                    res = res + ";" + p.SelectSingleNode("w:headerReference[@w:type=\"first\"]/@r:id", NamespaceManager).Value;
                                }
                                catch
                                {
                                    res += ";null";
                                }
                                try
                                {
                                    res = res + ";" + p.SelectSingleNode("w:headerReference[@w:type=\"odd\"]/@r:id", NamespaceManager).Value;
                                }
                                catch
                                {
                                    res += ";null";
                                }
                                try
                                {
                                    res = res + ";" + p.SelectSingleNode("w:headerReference[@w:type=\"even\"]/@r:id", NamespaceManager).Value;
                                }
                                catch
                                {
                                    res += ";null";
                                }
                                mustBreak = true;
                                break;
                            case 2://获取页脚连接信息
                                // Same pattern as the header case with a fifth part for
                                // evenAndOdd, so a section without footer references yields
                                // ";null;null;null;null".
                                try
                                {
                                    res = p.SelectSingleNode("w:footerReference[@w:type=\"default\"]/@r:id", NamespaceManager).Value;
                                }
                                catch
                                {
                                    res = "";
                                }
                                try
                                {
                                    res = res + ";" + p.SelectSingleNode("w:footerReference[@w:type=\"first\"]/@r:id", NamespaceManager).Value;
                                }
                                catch
                                {
                                    res += ";null";
                                }
                                try
                                {
                                    res = res + ";" + p.SelectSingleNode("w:footerReference[@w:type=\"odd\"]/@r:id", NamespaceManager).Value;
                                }
                                catch
                                {
                                    res += ";null";
                                }
                                try
                                {
                                    res = res + ";" + p.SelectSingleNode("w:footerReference[@w:type=\"even\"]/@r:id", NamespaceManager).Value;
                                }
                                catch
                                {
                                    res += ";null";
                                }
                                try
                                {
                                    res = res + ";" + p.SelectSingleNode("w:footerReference[@w:type=\"evenAndOdd\"]/@r:id", NamespaceManager).Value;
                                }
                                catch
                                {
                                    res += ";null";
                                }
                                mustBreak = true;
                                break;
                            case 3://获取紧跟着的段落分页样式，即本段落与下一段落的距离
                                // Takes the w:after value of the first w:spacing child that has
                                // one, so w:after="200" gives "200"; if none has it, res stays ""
                                // and the outer scan continues.
                                try
                                {
                                    XmlNodeList l = p.SelectNodes("w:spacing", NamespaceManager);
                                    foreach (XmlNode n in l)
                                    {
                                        if (n.SelectSingleNode("@w:after", NamespaceManager) != null)
                                        {
                                            res = n.SelectSingleNode("@w:after", NamespaceManager).Value;
                                            mustBreak = true;
                                            // This break leaves only the inner foreach; mustBreak
                                            // then stops the outer one.
                                            break;
                                        }
                                    }
                                }
                                catch
                                {
                                    res = "";
                                }
                                break;
                            case 4://段落折行方式
                                try
                                {
                                    // Reads w:ind/@w:hanging; with no hanging indent res is
                                    // unchanged, mustBreak stays false and the scan moves on.
                                    if (p.SelectSingleNode("w:ind/@w:hanging", NamespaceManager) != null)
                                    {
                                        res = p.SelectSingleNode("w:ind/@w:hanging", NamespaceManager).Value;
                                        mustBreak = true;
                                    }
                                }
                                catch
                                {
                                    res = "";
                                }
                                break;
                            case 6://段落缩进（默认中文）
                                try
                                {
                                    // Looks at each w:ind that has a w:left attribute and picks
                                    // the first whose w:after attribute equals "after", returning
                                    // that element's w:value attribute. A w:ind without w:after
                                    // makes the .Value access throw, which the catch turns into ""
                                    // and which ends this case.
                                    XmlNodeList l = p.SelectNodes("w:ind[@w:left]", NamespaceManager);
                                    foreach (XmlNode n in l)
                                    {
                                        if (n.SelectSingleNode("@w:after", NamespaceManager).Value == "after")
                                        {
                                            res = n.SelectSingleNode("@w:value", NamespaceManager).Value;
                                            mustBreak = true;
                                            break;
                                        }
                                    }
                                }
                                catch
                                {
                                    res = "";
                                }
                                break;
                            case 7://段落缩进（西文）
                                try
                                {
                                    // Same search as case 6, matching a w:after value of
                                    // "firstLineChars" instead.
                                    XmlNodeList l = p.SelectNodes("w:ind[@w:left]", NamespaceManager);
                                    foreach (XmlNode n in l)
                                    {
                                        if (n.SelectSingleNode("@w:after", NamespaceManager).Value == "firstLineChars")
                                        {
                                            res = n.SelectSingleNode("@w:value", NamespaceManager).Value;
                                            mustBreak = true;
                                            break;
                                        }
                                    }
                                }
                                catch
                                {
                                    res = "";
                                }
                                break;
                            case 9://词组换行方式
                                // The result is the wordWrap value, then ";", then the
                                // overflowPunct value; a missing wordWrap leaves the first part
                                // empty and a missing overflowPunct writes "null", so w:wordWrap
                                // w:val="0" alone gives "0;null".
                                try
                                {
                                    res = p.SelectSingleNode("w:wordWrap/@w:val", NamespaceManager).Value;
                                }
                                catch
                                {
                                    res = "";
                                }
                                try
                                {
                                    res += ";" + p.SelectSingleNode("w:overflowPunct/@w:val", NamespaceManager).Value;
                                }
                                catch
                                {
                                    res += ";null";
                                }
                                mustBreak = true;
                                break;
                            case 10://段前缩进数值获取
                                try
                                {
                                    // Same search as case 6 with "before" as the w:after value to
                                    // match.
                                    XmlNodeList l = p.SelectNodes("w:ind[@w:left]", NamespaceManager);
                                    foreach (XmlNode n in l)
                                    {
                                        if (n.SelectSingleNode("@w:after", NamespaceManager).Value == "before")
                                        {
                                            res = n.SelectSingleNode("@w:value", NamespaceManager).Value;
                                            mustBreak = true;
                                            break;
                                        }
                                    }
                                }
                                catch
                                {
                                    res = "";
                                }
                                break;
                            case 11://段后缩进数值获取
                                try
                                {
                                    // Searches w:spacing children rather than w:ind, again
                                    // matching a w:after attribute equal to "before" and returning
                                    // w:value.
                                    XmlNodeList l = p.SelectNodes("w:spacing", NamespaceManager);
                                    foreach (XmlNode n in l)
                                    {
                                        if (n.SelectSingleNode("@w:after", NamespaceManager).Value == "before")
                                        {
                                            res = n.SelectSingleNode("@w:value", NamespaceManager).Value;
                                            mustBreak = true;
                                            break;
                                        }
                                    }
                                }
                                catch
                                {
                                    res = "";
                                }
                                break;
                            // Flags 5, 8 and any value not listed reach here, leave res as "" and
                            // let the scan run to the end of the body.
                            default:
                                break;
                        }
                    }
                }
                if (mustBreak)
                {
                    break;
                }
            }
            // If no counted element reaches sectionIndex, res is still "" here.
            return res;
        }

        /// <summary>
        /// 获取段落节总数
        /// </summary>
        /// <returns>段落总数</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetFirstPageInSection()
        {
            // Counts the same way as GetPageInfoInSection (w:p with w:pPr, and body-level
            // w:sectPr), so the value returned can be passed there as sectionIndex.
            int res = 0;
            XmlNodeList nodes = xDoc.SelectNodes("/w:document/w:body/*", NamespaceManager);
            foreach (XmlNode node in nodes)
            {
                if (node.Name ==  "w:p")//段落中包含sectPr信息
                {
                    if (node.SelectSingleNode("w:pPr", NamespaceManager) == null)//当w:p段没有pPr信息时忽略此段落
                    {
                        continue;
                    }
                    res++;
                    // The first paragraph whose w:pPr/w:sectPr/w:pgSz has a w:w attribute ends the
                    // scan and is itself counted. Children p(with pPr), p(no pPr), p(pPr holding a
                    // sectPr with pgSz w) give 1, skipped, 2, so the result is 2.
                    if (node.SelectSingleNode("w:pPr/w:sectPr/w:pgSz/@w:w", NamespaceManager) == null)
                    {
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }
                else if (node.Name == "w:sectPr")
                {
                    // With no such paragraph the loop runs to the end and the result is the total
                    // of counted paragraphs plus body-level w:sectPr elements; an empty body gives
                    // 0.
                    res++;
                }
            }
            return res;
        }

        /// <summary>
        /// 返回第section节内信息
        /// </summary>
        /// <param name="sectionInde">节序号</param>
        /// <returns>节宽度[0]和节高度[1]，中间使用【；】分隔</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetStartPageInSection(int sectionInde)
        {
            string res = "";
            // sectionInde is 1-based, but unlike GetPageInfoInSection only children having a w:pPr
            // child are counted; a body-level w:sectPr has none, so it never advances the count.
            int sectionCount = 0;
            XmlNodeList nodes = xDoc.SelectNodes("/w:document/w:body/*", NamespaceManager);//段落属于document/body下的一种元素
            foreach (XmlNode node in nodes)
            {
                try
                {
                    if (node.SelectSingleNode("w:pPr", NamespaceManager) != null)
                    {
                        sectionCount++;
                    }
                    if (sectionCount == sectionInde)
                    {
                        try
                        {
                            // Reads width and height from the paragraph's own
                            // w:pPr/w:sectPr/w:pgSz. With w="1000" and h="2000" the result is
                            // "1000;2000"; a missing width gives ";2000", and a matching paragraph
                            // without a section break gives ";null".
                            res = node.SelectSingleNode("w:pPr/w:sectPr/w:pgSz/@w:w", NamespaceManager).Value;//pow为页面宽度
                        }
                        catch
                        {
                            res = "";
                        }
                        try
                        {
                            res = res + ";" + node.SelectSingleNode("w:pPr/w:sectPr/w:pgSz/@w:h", NamespaceManager).Value;//poh 为页面高度
                        }
                        catch
                        {
                            res += ";null";
                        }
                        // Stops at the first match; when no element reaches the index the method
                        // returns "".
                        break;
                    }
                }
                catch
                {
                }
            }
            return res;
        }

        /// <summary>
        /// 获取章节中表格总书
        /// </summary>
        /// <param name="tableIndex">章节编号</param>
        /// <returns>章节内的表格数目</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetTableInSection(int tableIndex)
        {
            string res = "";
            // m_sectionCount counts body children having w:pPr; m_sectionTable counts w:tbl
            // children, and tableIndex is 1-based against that count.
            int m_sectionCount = 0;
            int m_sectionTable = 0;
            XmlNodeList nodes = xDoc.SelectNodes("/w:document/w:body/*", NamespaceManager);//段落属于document/body下的一种元素
            foreach (XmlNode node in nodes)
            {
                try
                {
                    if (node.SelectSingleNode("w:pPr", NamespaceManager) != null)
                    {
                        m_sectionCount++;
                    }
                    else if (node.Name == "w:tbl")
                    {
                        m_sectionTable++;
                        if (m_sectionTable == tableIndex)
                        {
                            // The table is added to the paragraph count, so res is its 1-based
                            // position among counted paragraphs and that table. Children p(pPr),
                            // p(pPr), tbl with tableIndex 1 take the count to 2, then 3, so the
                            // result is "3".
                            m_sectionCount++;
                            // The scan does not stop here; m_sectionTable passes tableIndex only
                            // once, so res is set at most once, and an index of 0, a negative one
                            // or one beyond the number of tables leaves "".
                            res = m_sectionCount.ToString();
                        }
                    }
                }
                catch
                {
                }
            }
            return res;
        }

        /// <summary>
        /// 找出第pageIndex页中的文本。通过段落中pPr分页符区分页面
        /// </summary>
        /// <param name="pageIndex">页码序号</param>
        /// <returns>找出的文本</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string FindTextInPages(int pageIndex)
        {
            // Only body-level w:p elements are read, so text in tables is skipped; a page here is
            // the stretch between paragraph-level w:sectPr breaks, not a rendered page.
            string res = "";
            int pageCount = 0;
            XmlNodeList nodes = xDoc.SelectNodes("/w:document/w:body/*", NamespaceManager);//段落属于document/body下的一种元素
            foreach (XmlNode node in nodes)
            {
                if (node.Name == "w:p")
                {
                    try
                    {
                        // Direct children are walked in order so that each piece of text and each
                        // break is met where it lies in the paragraph.
                        XmlNodeList l = node.SelectNodes("./*", NamespaceManager);
                        for (int i = 0; i < l.Count; i++)
                        {
                            if (l[i].Name == "w:r")
                            {
                                try
                                {
                                    // Only the first w:t of each run is read; a run without w:t
                                    // throws on the null node and the empty catch skips it.
                                    res += l[i].SelectSingleNode("w:t", NamespaceManager).InnerText;//添加的文本
                                }
                                catch
                                {
                                }
                            }
                            else if (l[i].Name == "w:ins")
                            {
                                XmlNodeList l1 = l[i].SelectNodes("w:r", NamespaceManager);
                                foreach (XmlNode n in l1)
                                {
                                    try
                                    {
                                        // Runs inside w:ins contribute text as the paragraph's
                                        // own runs do. A run without w:t raises an exception that
                                        // is swallowed, and that run is skipped.
                                        res += n.SelectSingleNode("w:t", NamespaceManager).InnerText;//添加的文本
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            // Text gathered so far is dropped each time a boundary is passed
                            // before the requested page, and returned at that page's own
                            // boundary. So pageIndex is 0-based, and the result holds only the
                            // text after the last skipped boundary.
                            if (l[i].SelectSingleNode("w:sectPr", NamespaceManager) != null)
                            {
                                // Because the check runs after each child in order, runs in the
                                // same paragraph that come after the w:pPr holding the w:sectPr
                                // are gathered for the following page.
                                if (pageCount == pageIndex)
                                {
                                    return res;
                                }
                                else
                                {
                                    pageCount++;
                                    res = "";
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            // Reached when no boundary matched pageIndex. Text after the last break is the final
            // page, so it is kept only if exactly pageIndex breaks were passed: with one break,
            // pageIndex 1 returns the text after it and pageIndex 3 returns "".
            if (pageCount != pageIndex)
            {
                res = "";
            }
            return res;
        }

        /// <summary>
        /// 获取整个文档的页码总数
        /// </summary>
        /// <returns>当前文档的总页数</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetDocPages()
        {
            // Counts paragraph children that have a w:sectPr child, such as a w:pPr carrying a
            // section break, which are the same boundaries FindTextInPages and FindXmlInPages
            // split on.
            int res = 0;
            XmlNodeList nodes = xDoc.SelectNodes("/w:document/w:body/*", NamespaceManager);//段落属于document/body下的一种元素
            foreach (XmlNode node in nodes)
            {
                if (node.Name == "w:p")
                {
                    try
                    {
                        XmlNodeList l = node.SelectNodes("./*", NamespaceManager);
                        for (int i = 0; i < l.Count; i++)
                        {
                            if (l[i].SelectSingleNode("w:sectPr", NamespaceManager) != null)
                            {
                                res++;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            // The + 1 accounts for the stretch after the last break, so valid page indexes for
            // those methods run from 0 to the result minus 1; a document without breaks gives 1.
            return res + 1;//默认为第一页，修改追加
        }

        /// <summary>
        /// 找出第pageIndex页中所有信息
        /// </summary>
        /// <param name="pageIndex">页码序号</param>
        /// <returns>找出对应序号的文中所有元素</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string FindXmlInPages(int pageIndex)
        {
            // Splits pages the same way as FindTextInPages but gathers raw XML: the InnerXml of
            // every direct child of each paragraph, meaning each child's content without its own
            // start and end tags.
            bool mustBreak = false;
            string res = "";
            int pageCounter = 0;
            XmlNodeList nodes = xDoc.SelectNodes("/w:document/w:body/*", NamespaceManager);
            foreach (XmlNode node in nodes)
            {
                if (node.Name == "w:p")
                {
                    try
                    {
                        XmlNodeList l = node.SelectNodes("./*", NamespaceManager);
                        for (int i = 0; i < l.Count; i++)
                        {
                            // The child's XML is added before it is tested, so the w:pPr holding
                            // the break becomes part of the page it ends, unlike in
                            // FindTextInPages.
                            res += l[i].InnerXml;
                            if (l[i].Name == "w:pPr")//分段符出现
                            {
                                XmlNodeList l1 = l[i].SelectNodes("./*", NamespaceManager);
                                for (int j = 0; j < l1.Count; j++)
                                {
                                    if (l1[j].Name == "w:sectPr")
                                    {
                                        // On the requested page's break, mustBreak carries the
                                        // exit through the j loop, the i loop and the body loop,
                                        // and the remaining children of that paragraph are not
                                        // read.
                                        if (pageCounter == pageIndex)
                                        {
                                            mustBreak = true;
                                            break;
                                        }
                                        else
                                        {
                                            pageCounter++;
                                            // Clearing res after the w:pPr was added drops the
                                            // skipped page; later children of this same paragraph
                                            // start the next page.
                                            res = "";
                                        }
                                    }
                                }
                            }
                            if (mustBreak)
                            {
                                break;
                            }
                        }
                    }
                    catch
                    {
                        // An exception drops only the rest of this paragraph; whatever was
                        // gathered so far stays in res.
                        continue;
                    }
                }
                if (mustBreak)
                {
                    break;
                }
            }
            // As in FindTextInPages, the last page is kept only when exactly pageIndex breaks were
            // passed.
            if (pageCounter != pageIndex)
            {
                res = "";
            }
            return res;
        }

        /// <summary>
        /// 获取页眉内容
        /// </summary>
        /// <param name="sectionIndex">获取页眉所在的页面序列号</param>
        /// <returns>页眉的文本与xml内容，中间使用【；】分隔</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetHeaderConnents(int sectionIndex, int flag)
        {
            // Any failure, such as a section index with no parts or an unreadable part file, ends
            // in "" through the catch.
            string res = "";
            try
            {
                // flag selects which reference string GetPageInfoInSection returns, and its first
                // ";"-separated part, the default reference, is compared against each rId.
                string rId = GetPageInfoInSection(sectionIndex, flag).Split(';')[0];
                foreach (FileCollection collection in l_FileCollection)
                {
                    // The first entry of l_FileCollection with a matching rId wins; with no match
                    // res stays "".
                    if (collection.rId == rId)
                    {
                        XmlDocument doc = new XmlDocument();
                        // With XmlResolver set to null, XmlDocument does not fetch external
                        // resources such as a DTD the part refers to.
                        doc.XmlResolver = null;
                        doc.Load(WordBasePath + "\\word\\" + collection.Target);
                        // The result is the whole part's text, then ";", then its full markup.
                        res = doc.InnerText + ";" + doc.InnerXml;
                        break;
                    }
                }
            }
            catch
            {
                res = "";
            }
            return res;
        }

        /// <summary>
        /// 获取页脚内容
        /// </summary>
        /// <param name="sectionIndex">获取页脚所在的页面序列号</param>
        /// <returns>页脚的文本与xml内容，中间使用【；】分隔</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetFooterConnents(int sectionIndex, int flag)
        {
            string res = "";
            try
            {
                // Same lookup as GetHeaderConnents; with flag 2, GetPageInfoInSection returns
                // footer references, so the footer behind the default reference is loaded.
                string rId = GetPageInfoInSection(sectionIndex, flag).Split(';')[0];
                foreach (FileCollection collection in l_FileCollection)
                {
                    if (collection.rId == rId)
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.XmlResolver = null;
                        doc.Load(WordBasePath + "\\word\\" + collection.Target);
                        res = doc.InnerText + ";" + doc.InnerXml;
                        break;
                    }
                }
            }
            catch
            {
                res = "";
            }
            return res;
        }

        /// <summary>
        /// 获取文本框样式
        /// </summary>
        /// <param name="textBoxText">文本框的两端小括号内文本</param>
        /// <returns>文本框样式</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetTextBoxStyle(string textBoxText)
        {
            string res = "";
            XmlNodeList nodes = xDoc.SelectNodes("/w:document/w:body/*", NamespaceManager);//段落属于document/body下的一种元素
            foreach (XmlNode node in nodes)
            {
                try
                {
                    // Returns the w:line attribute of w:pPr/w:spacing from the first body child
                    // that has one; children without it throw on .Value and the empty catch moves
                    // on, and with none at all the result is "".
                    res = node.SelectSingleNode("w:pPr/w:spacing/@w:line", NamespaceManager).Value;
                    break;
                }
                catch
                {
                }
            }
            return res;
        }

        /// <summary>
        /// 获取文本框内文本的Style信息
        /// </summary>
        /// <param name="textBoxText">文本框中包含的文本字符串</param>
        /// <param name="flag">标记获取样式点。0，字体样式root节；1，字体translate；2，字体大小；3，字体间距</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetTextBoxTextStyle(string textBoxText, byte flag)
        {
            string res = "";
            bool mustBreak = false;
            // Every mc:AlternateContent anywhere in the document is visited, and only its
            // mc:Fallback branch (w:pict/v:shape/v:textbox) is searched.
            XmlNodeList nodes = xDoc.SelectNodes("//mc:AlternateContent", NamespaceManager);//标记textbox的关键字
            foreach (XmlNode node in nodes)
            {
                if (flag == 0)//字体样式root节
                {
                    XmlNodeList l_wt = node.SelectNodes("mc:Fallback/w:pict/v:shape/v:textbox/w:txbxContent/w:p/w:r/w:t", NamespaceManager);
                    foreach (XmlNode wt in l_wt)
                    {
                        try
                        {
                            // Each w:t in the fallback text box's paragraphs is tested for
                            // containing textBoxText; a null textBoxText makes Contains throw, the
                            // catch skips every node, and the result stays "".
                            if (wt.InnerText.Contains(textBoxText))
                            {
                                try
                                {
                                    // ../w:rPr climbs from w:t to its run, so the font comes from
                                    // the run holding the matching text; a run without w:ascii
                                    // gives "".
                                    res = wt.SelectSingleNode("../w:rPr/w:rFonts/@w:ascii", NamespaceManager).Value;
                                }
                                catch
                                {
                                    res = "";
                                }
                                // This break leaves only the w:t loop; the outer loop goes on, so
                                // a match in a later AlternateContent overwrites this one.
                                break;
                            }
                            else if (mustBreak)
                            {
                                break;
                            }
                        }
                        catch
                        {
                            continue;
                        }
                        if (mustBreak)
                        {
                            break;
                        }
                    }
                }
                else if (flag == 1)//字体translate
                {
                    try
                    {
                        // For flags 1 to 3 the first matching run property in each
                        // AlternateContent is read and each later one that has it overwrites res,
                        // so the last text box carrying the value wins; a text box lacking it
                        // throws and keeps the earlier value.
                        res = node.SelectSingleNode("mc:Fallback/w:pict/v:shape/v:textbox/w:txbxContent/w:p/w:r/w:rPr/w:rFonts/@w:hint", NamespaceManager).Value;
                    }
                    catch (Exception)
                    {
                    }
                }
                else if (flag == 2)//字体大小
                {
                    try
                    {
                        // Same path as flag 1, reading w:sz/@w:val from the first run that has it.
                        res = node.SelectSingleNode("mc:Fallback/w:pict/v:shape/v:textbox/w:txbxContent/w:p/w:r/w:rPr/w:sz/@w:val", NamespaceManager).Value;
                    }
                    catch
                    {
                    }
                }
                else if (flag == 3)//字体间距
                {
                    try
                    {
                        // Each of the four values is followed by ";". Since res grows step by
                        // step, before="10" and after="20" with both line values absent give
                        // "10;20;" for that text box, while a missing before keeps the previous
                        // text box's result.
                        res = node.SelectSingleNode("mc:Fallback/w:pict/v:shape/v:textbox/w:txbxContent/w:p/w:r/w:rPr/w:spacing/@w:before", NamespaceManager).Value + ";";
                        res += node.SelectSingleNode("mc:Fallback/w:pict/v:shape/v:textbox/w:txbxContent/w:p/w:r/w:rPr/w:spacing/@w:after", NamespaceManager).Value + ";";
                        res += node.SelectSingleNode("mc:Fallback/w:pict/v:shape/v:textbox/w:txbxContent/w:p/w:r/w:rPr/w:spacing/@w:beforeLines", NamespaceManager).Value + ";";
                        res += node.SelectSingleNode("mc:Fallback/w:pict/v:shape/v:textbox/w:txbxContent/w:p/w:r/w:rPr/w:spacing/@w:afterLines", NamespaceManager).Value + ";";
                    }
                    catch
                    {
                    }
                }
            }
            // A flag above 3 matches no branch, and a document without mc:AlternateContent runs no
            // loop; both return "".
            return res;
        }
    }
}
