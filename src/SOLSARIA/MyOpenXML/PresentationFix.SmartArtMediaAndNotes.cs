/*
 * Reads parts of an unpacked PresentationML package from disk to answer questions about one slide:
 * SmartArt text, colour and links, animation timing, chart layout, OLE markers and speaker notes.
 * Each method takes an index into l_Slide and loads that slide's XML or its .rels part from
 * PresentationPath + "/ppt/". It queries the part with XPath through NamespaceManager, then often
 * follows a relationship to a second part. Apart from GetChartFilePro, every method loads into the
 * shared xDoc, replacing whatever the previous call left there, so calls must not overlap. Twelve
 * of the fifteen methods catch failures and return a sentinel such as "NoEntry", "" or false
 * instead of throwing.
 */
using System;
using System.Xml;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;

namespace SOLSARIA.MyOpenXML
{
    public partial class PresentationFix
    {
        /// <summary>
        /// Reads the slide's .rels file from disk rather than l_Relationships. It takes the first
        /// diagramData relationship whose target path contains n written in decimal, and returns
        /// all text of that data model run together with no separators. Because the match is a
        /// plain substring test on the whole path, n = 1 also accepts a target such as
        /// "diagrams/data12.xml". With no try block, a bad slide index or a missing part throws to
        /// the caller, and "" comes back when nothing matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSmartArtName2(int slideID, int n)
        {
            var outText = "";
            var url = l_Slide[slideID].slide.fileName;
            // Builds the slide's relationships part path, e.g. "slides/slide3.xml" becomes
            // "slides/_rels/slide3.xml.rels"; the second Substring keeps the leading "/".
            url = url.Substring(0, url.LastIndexOf("/") + 1) + "_rels" + url.Substring(url.LastIndexOf("/"), url.Length - url.LastIndexOf("/")) + ".rels";
            xDoc.Load(PresentationPath + "/ppt/" + url);
            var nodes = xDoc.SelectNodes("rel:Relationships/rel:Relationship", NamespaceManager);
            for (var i = 0; i < nodes.Count; i++)
            {
                if (nodes[i].SelectSingleNode("@Type").Value == "http://schemas.openxmlformats.org/officeDocument/2006/relationships/diagramData")
                {
                    // A target such as "../diagrams/data1.xml" becomes "diagrams/data1.xml", which
                    // resolves under /ppt/; every "../" is removed, not only the first.
                    url = nodes[i].SelectSingleNode("@Target").Value.Replace("../", "");
                    if (url.Contains(n + ""))
                    {
                        xDoc.Load(PresentationPath + "/ppt/" + url);
                        outText = xDoc.SelectSingleNode("/dgm:dataModel", NamespaceManager).InnerText;
                        break;
                    }
                }
            }
            return outText;
        }

        /// <summary>
        /// 取得关联的音频文件名
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetaudioFileName(int slideID)
        {
            // Returns the entire slide XML as one string for the caller to search. Any failure,
            // including an index outside l_Slide, yields "NoEntry" instead.
            var outText = "";
            try
            {
                xDoc.Load(PresentationPath + "/ppt/" + l_Slide[slideID].slide.fileName);
                outText = xDoc.InnerXml;
            }
            catch
            {
                outText = "NoEntry";
            }
            return outText;

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetanimEffectInSlide(int slideID)
        {
            // Returns the inner XML of the first p:timing element, or "" when the slide has none
            // or cannot be loaded. The relative path works because it is evaluated from the
            // document node, whose only element child is p:sld.
            var outText = "";
            try {
                xDoc.Load(PresentationPath + "/ppt/" + l_Slide[slideID].slide.fileName);
                XmlNodeList node = xDoc.SelectNodes("p:sld/p:timing", NamespaceManager);
                if (node.Count > 0)
                {
                    outText = node[0].InnerXml;
                }
            }
            catch {
                outText = "";

            }
            return outText;

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetanimEffectAniInSlide(int slideID,int flag)
        {
            // For flag 2, 3 or 4, returns the path attribute of the first animMotion in document
            // order under the main sequence. If that element is absent, Value is read from null,
            // the exception is caught, and "" is returned. Flag values outside 0 to 4 also return
            // "".
            var outText = "";
            XmlNode node = null;
            try {
                xDoc.Load(PresentationPath + "/ppt/" + l_Slide[slideID].slide.fileName);
                int num = flag;
                switch (num)
                {
                    case 0: //效果类型
                        node = xDoc.SelectSingleNode("/p:sld/p:timing/p:tnLst/p:par/p:cTn/p:childTnLst/p:par/p:cTn/p:childTnLst/p:animEffect/@transition", NamespaceManager);
                        // For flags 0 and 1, the returned text is only this fixed label; the
                        // matched attribute value is not added to it.
                        outText = "开始频率：";
                        break;
                    case 1: //效果类型
                        node = xDoc.SelectSingleNode("/p:sld/p:timing/p:tnLst/p:par/p:cTn/p:childTnLst/p:par/p:cTn/p:childTnLst/p:animEffect/@filter", NamespaceManager);
                        outText = "播放取向：";
                        break;
                    case 2: //自定义图像动画路径
                        outText = xDoc.SelectSingleNode("/p:sld/p:timing/p:tnLst/p:par/p:cTn/p:childTnLst/p:seq/p:cTn/p:childTnLst/p:par/p:cTn/p:childTnLst/p:animMotion/@path", NamespaceManager).Value;
                        break;
                    case 3:
                        outText = xDoc.SelectSingleNode("/p:sld/p:timing/p:tnLst/p:par/p:cTn/p:childTnLst/p:seq/p:cTn/p:childTnLst/p:par/p:cTn/p:childTnLst/p:animMotion/@path", NamespaceManager).Value;
                        break;
                    case 4:
                        outText = xDoc.SelectSingleNode("/p:sld/p:timing/p:tnLst/p:par/p:cTn/p:childTnLst/p:seq/p:cTn/p:childTnLst/p:par/p:cTn/p:childTnLst/p:animMotion/@path", NamespaceManager).Value;
                        break;
                }
            }
            catch
            {
                outText = "";
            }
            return outText;

        }
        /// <summary>
        /// 获取SmartART图形的形态颜色
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSmartArtFormColor(int slideID)
        {
            // Returns the colour value of the first dgm:t point node in a diagramData part. The
            // result is "NoEntry" if the slide or that node cannot be read.
            var outText = "";
            try
            {
                xDoc.Load(PresentationPath + "/ppt/" + l_Slide[slideID].slide.fileName);
                // The slide must contain a SmartArt frame with an r:dm id. Otherwise
                // SelectSingleNode yields null, reading Value throws, and the method returns
                // "NoEntry".
                var str = xDoc.SelectSingleNode("p:sld/p:cSld/p:spTree/p:graphicFrame/a:graphic/a:graphicData/dgm:relIds/@r:dm", NamespaceManager).Value;
                // Every diagramData relationship is visited, and each overwrites outText, so the
                // last one in l_Relationships decides the result.
                for (var i = 0; i < l_Slide[slideID].l_Relationships.Count; i++)
                {
                    if (l_Slide[slideID].l_Relationships[i].Type == "http://schemas.openxmlformats.org/officeDocument/2006/relationships/diagramData")
                    {
                        xDoc.Load(PresentationPath + "/ppt/" + l_Slide[slideID].l_Relationships[i].fileName);
                        var nodes = xDoc.SelectNodes("/dgm:dataModel/dgm:ptLst/dgm:pt/dgm:t", NamespaceManager);
                        foreach (XmlNode node in nodes)
                        {
                            // Only the first dgm:t node is examined; both branches break. A direct
                            // val attribute is tried first. If it is missing, the null dereference
                            // falls into the catch, which reads a:schemeClr/@val instead. If that
                            // also fails, the exception reaches the outer catch.
                            try
                            {
                                outText = node.SelectSingleNode("@val", NamespaceManager).Value;
                                break;
                            }
                            catch (Exception ex)
                            {
                                outText = node.SelectSingleNode("a:schemeClr/@val", NamespaceManager).Value;
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
                outText = "NoEntry";
            }
            return outText;
        }

        /// <summary>
        /// 获取某一页的SmartArt内置动画方式
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSmartArtInSlideAnimate(int slideID, int smartArtID)
        {
            var outText = "";
            // The load sits outside the try, so a bad index or unreadable slide throws to the
            // caller. The catch below rethrows as well, so this method never returns a sentinel.
            xDoc.Load(PresentationPath + "/ppt/" + l_Slide[slideID].slide.fileName);
            try
            {
                // Selects anim elements at exactly this depth of nested p:par nodes; animations
                // nested deeper or shallower are not counted. smartArtID is a zero-based index
                // into this list, and an out-of-range index yields null, so reading spid throws.
                var nodes = xDoc.SelectNodes("p:sld/p:timing/p:tnLst/p:par/p:cTn/p:childTnLst/p:par/p:cTn/p:childTnLst/p:par/p:cTn/p:childTnLst/p:par/p:cTn/p:childTnLst/p:par/p:cTn/p:childTnLst/p:par/p:cTn/p:childTnLst/p:anim", NamespaceManager);
                outText = nodes[smartArtID].SelectSingleNode("p:tgtEl/p:inkTgt/@spid", NamespaceManager).Value;
            }
            catch (Exception ex)
            {
                throw;
            }
            return outText;
        }
        /// <summary>
        /// 獲取諸如SmartART圖形中的文本框信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSmartArtInSlide(int slideID, int smartArtID, int flag)
        {
            // flag 0 returns the number of dgm:t point nodes, and flag 1 returns the text of node
            // smartArtID, counted from zero. flag 2 returns every node's text, each followed by
            // CRLF: points "A" and "B" give "A\r\nB\r\n". Any other flag gives "".
            var outText = "";
            try
            {
                xDoc.Load(PresentationPath + "/ppt/" + l_Slide[slideID].slide.fileName);
                // The r:dm lookup requires a SmartArt frame on the slide; without one the method
                // returns "NoEntry".
                var str = xDoc.SelectSingleNode("p:sld/p:cSld/p:spTree/p:graphicFrame/a:graphic/a:graphicData/dgm:relIds/@r:dm", NamespaceManager).Value;
                for (var i = 0; i < l_Slide[slideID].l_Relationships.Count; i++)
                {
                    if (l_Slide[slideID].l_Relationships[i].Type == "http://schemas.openxmlformats.org/officeDocument/2006/relationships/diagramData")
                    {
                        xDoc.Load(PresentationPath + "/ppt/" + l_Slide[slideID].l_Relationships[i].fileName);
                        var nodes = xDoc.SelectNodes("/dgm:dataModel/dgm:ptLst/dgm:pt/dgm:t", NamespaceManager);
                        if (flag == 0)
                        {
                            outText = nodes.Count.ToString();
                            break;
                        }
                        else if (flag == 1)
                        {
                            // XmlNodeList yields null for an index past the end, so an
                            // out-of-range smartArtID ends in "NoEntry" through the catch.
                            outText = nodes[smartArtID].InnerText;
                            break;
                        }
                        else if (flag == 2)
                        {
                            foreach (XmlNode node in nodes)
                            {
                                outText += node.InnerText + "\r\n";
                            }
                        }
                        // Only the first diagramData relationship in l_Relationships is read,
                        // whichever flag branch ran.
                        break;
                    }
                }
            }
            catch
            {
                outText = "NoEntry";
            }
            return outText;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GetSmartArtInSlide2(int slideID, int smartArtID, int flag, string st)
        {
            // Returns true when the raw XML of any diagramDrawing part related to the slide
            // contains st as a substring, markup included. smartArtID and flag are not read.
            var outText = false;
            try
            {
                xDoc.Load(PresentationPath + "/ppt/" + l_Slide[slideID].slide.fileName);
                // The loop does not stop at the first match, so every drawing part is loaded. A
                // failure on a later part resets the result to false even after an earlier match.
                for (var i = 0; i < l_Slide[slideID].l_Relationships.Count; i++)
                {
                    if (l_Slide[slideID].l_Relationships[i].Type == "http://schemas.openxmlformats.org/officeDocument/2006/relationships/diagramDrawing")
                    {
                        xDoc.Load(PresentationPath + "/ppt/" + l_Slide[slideID].l_Relationships[i].fileName);
                        if (xDoc.InnerXml.Contains(st))
                        {
                            outText = true;
                        }
                    }
                }
            }
            catch
            {
                outText = false;
            }
            return outText;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSmartArtHlinkClick(int slideID)
        {
            // Lists the relationships of the first SmartArt frame's data part, one "Type:Target"
            // line per relationship, each ending in CRLF. It returns "" when no relationship id
            // matches r:dm and "NoEntry" on any failure.
            var outText = "";
            try
            {
                xDoc.Load(PresentationPath + "/ppt/" + l_Slide[slideID].slide.fileName);
                var str = xDoc.SelectSingleNode("p:sld/p:cSld/p:spTree/p:graphicFrame/a:graphic/a:graphicData/dgm:relIds/@r:dm", NamespaceManager).Value;
                for (var i = 0; i < l_Slide[slideID].l_Relationships.Count; i++)
                {
                    if (l_Slide[slideID].l_Relationships[i].RelationshipId == str)
                    {
                        str = l_Slide[slideID].l_Relationships[i].fileName;
                        // Same .rels derivation as in GetSmartArtName2: "diagrams/data1.xml"
                        // becomes "diagrams/_rels/data1.xml.rels".
                        var url = str.Substring(0, str.LastIndexOf("/") + 1) + "_rels" + str.Substring(str.LastIndexOf("/"), str.Length - str.LastIndexOf("/")) + ".rels";
                        xDoc.Load(PresentationPath + "/ppt/" + url);
                        var nodes = xDoc.SelectNodes("rel:Relationships/rel:Relationship", NamespaceManager);
                        for (var j = 0; j < nodes.Count; j++)
                        {
                            outText += nodes[j].SelectSingleNode("@Type").Value + ":" + nodes[j].SelectSingleNode("@Target").Value + "\r\n";
                        }
                        break;
                    }
                }
            }
            catch
            {
                outText = "NoEntry";
            }
            return outText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSmartArtHlinkClick2(int slideID)
        {
            // Walks every a:t text element on the slide and resolves the first hlinkClick id in
            // its enclosing p:sp through l_Relationships. For each id it finds, it appends every
            // relationship of the linked part's .rels file as "Type:Target" lines.
            var outText = "";
            try
            {
                xDoc.Load(PresentationPath + "/ppt/" + l_Slide[slideID].slide.fileName);
                var tNodes = xDoc.SelectNodes("//a:t", NamespaceManager);
                for (var i = 0; i < tNodes.Count; i++)
                {
                    // Any a:t whose shape has no hlinkClick makes Value throw. That includes text
                    // outside a p:sp, such as in a table, and it turns the whole result into
                    // "NoEntry".
                    var link = tNodes[i].SelectSingleNode("ancestor::p:sp/descendant::a:hlinkClick/@r:id", NamespaceManager).Value;
                    for (var j = 0; j < l_Slide[slideID].l_Relationships.Count; j++)
                    {
                        if (l_Slide[slideID].l_Relationships[j].RelationshipId == link)
                        {
                            link = l_Slide[slideID].l_Relationships[j].fileName;
                            var url = link.Substring(0, link.LastIndexOf("/") + 1) + "_rels" + link.Substring(link.LastIndexOf("/"), link.Length - link.LastIndexOf("/")) + ".rels";
                            xDoc.Load(PresentationPath + "/ppt/" + url);
                            var nodes = xDoc.SelectNodes("rel:Relationships/rel:Relationship", NamespaceManager);
                            for (var k = 0; k < nodes.Count; k++)
                            {
                                // Nothing removes repeats, so the same .rels lines are appended
                                // again for each text element whose link resolves to that part.
                                outText += nodes[k].SelectSingleNode("@Type").Value + ":" + nodes[k].SelectSingleNode("@Target").Value + "\r\n";
                            }
                        }
                    }
                }
            }
            catch
            {
                outText = "NoEntry";
            }
            return outText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CkeckOleInSlide(int slideID, string oleType)
        {
            // A plain substring search over the whole slide XML, markup and attribute names
            // included. An empty oleType always yields true, because IndexOf("") is 0.
            var outText = false;
            try
            {
                xDoc.Load(PresentationPath + "/ppt/" + l_Slide[slideID].slide.fileName);
                if (xDoc.InnerXml.IndexOf(oleType) >= 0)
                {
                    outText = true;
                }
            }
            catch
            {
                outText = false;
            }
            return outText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetChartFilePro(int slideID, int flag)
        {
            var outText = "";
            try
            {
                // A private XmlDocument is used here, so xDoc is left untouched. Its null
                // XmlResolver means no external resources are fetched while loading.
                var xdoc = new XmlDocument();
                xdoc.XmlResolver = null;
                xdoc.Load(PresentationPath + "/ppt/" + l_Slide[slideID].slide.fileName);
                // Only the first chart frame in document order is considered; a slide with no
                // chart makes Value throw, and the result is "NoEntry".
                var str = xdoc.SelectSingleNode("p:sld/p:cSld/p:spTree/p:graphicFrame/a:graphic/a:graphicData/c:chart/@r:id", NamespaceManager).Value;
                for (var i = 0; i < l_Slide[slideID].l_Relationships.Count; i++)
                {
                    if (l_Slide[slideID].l_Relationships[i].RelationshipId == str)
                    {
                        str = l_Slide[slideID].l_Relationships[i].fileName;
                        xdoc.Load(PresentationPath + "/ppt/" + str);
                        // flag 0 reads the plot area's layoutMethod, and flag 1 reads the first
                        // title layoutTarget value. Any other flag leaves "". A missing node makes
                        // Value or nodes[0] fail, which yields "NoEntry".
                        switch (flag)
                        {
                            case 0:
                                outText = xdoc.SelectSingleNode("/c:chartSpace/c:chart/c:plotArea/c:layout/@layoutMethod", NamespaceManager).Value;
                                break;
                            case 1:
                                var nodes = xdoc.SelectNodes("/c:chartSpace/c:chart/c:title/c:layout/c:layoutTarget/@val", NamespaceManager);
                                if (nodes == null)
                                {
                                    break;
                                }
                                outText = nodes[0].InnerText;
                                break;
                        }
                        break;
                    }
                }
            }
            catch
            {
                outText = "NoEntry";
            }
            return outText;
        }
        /// <summary>
        /// 判断批注是否有内容
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckNoteInSlide(int slideID)
        {
            // True only when the slide's .rels file lists a notesSlide relationship; the notes
            // content is not inspected. A missing .rels file gives false.
            bool outText = false;
            try {
                var url = l_Slide[slideID].slide.fileName;
                url = url.Substring(0, url.LastIndexOf("/") + 1) + "_rels" + url.Substring(url.LastIndexOf("/"), url.Length - url.LastIndexOf("/")) + ".rels";
                xDoc.Load(PresentationPath + "/ppt/" + url);
                var nodes = xDoc.SelectNodes("rel:Relationships/rel:Relationship", NamespaceManager);
                for (var i = 0; i < nodes.Count; i++)
                {
                    if (nodes[i].SelectSingleNode("@Type").Value == "http://schemas.openxmlformats.org/officeDocument/2006/relationships/notesSlide")
                    {
                        outText = true;
                        break;
                    }
                }

            }
            catch {
                outText = false;
            }
            return outText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CheckNoteTextInSlide(int slideID)
        {
            // Concatenates the text of every run in every shape text body of the first notes part
            // linked to the slide. Each run is followed by CRLF, so a paragraph split into two
            // runs produces two lines. Failures give "".
            var outText = "";
            try
            {
                var url = l_Slide[slideID].slide.fileName;
                url = url.Substring(0, url.LastIndexOf("/") + 1) + "_rels" + url.Substring(url.LastIndexOf("/"), url.Length - url.LastIndexOf("/")) + ".rels";
                xDoc.Load(PresentationPath + "/ppt/" + url);
                var nodes = xDoc.SelectNodes("rel:Relationships/rel:Relationship", NamespaceManager);
                for (var i = 0; i < nodes.Count; i++)
                {
                    if (nodes[i].SelectSingleNode("@Type").Value == "http://schemas.openxmlformats.org/officeDocument/2006/relationships/notesSlide")
                    {
                        url = nodes[i].SelectSingleNode("@Target", NamespaceManager).Value.Replace("../", "");
                        // The target is cut after its first "/". "../notesSlides/notesSlide2.xml"
                        // becomes "notesSlides/notesSlide2.xml" and then "notesSlide2.xml", which
                        // is loaded from /ppt/notesSlides/. With no "/", IndexOf gives -1 and the
                        // whole string is kept.
                        url = url.Substring(url.IndexOf("/") + 1, url.Length - url.IndexOf("/") - 1);
                        xDoc.Load(PresentationPath + "/ppt/notesSlides/" + url);
                        var comms = xDoc.SelectNodes("/p:notes/p:cSld/p:spTree/p:sp/p:txBody", NamespaceManager);
                        for (int k = 0; k < comms.Count; k++)
                        {
                            XmlNodeList ps = comms[k].SelectNodes("./a:p", NamespaceManager);
                            foreach (XmlNode p in ps)
                            {
                                XmlNodeList tNodes = p.SelectNodes("./a:r", NamespaceManager);
                                foreach (XmlNode tNode in tNodes)
                                {
                                    try
                                    {
                                        // A run without a:t throws on the null and is skipped by
                                        // the empty catch, so the remaining runs are still
                                        // collected.
                                        outText = outText + tNode.SelectSingleNode("./a:t", NamespaceManager).InnerText + "\r\n";
                                    }
                                    catch { }

                                }
                            }
                        }
                        break;
                    }
                }
            }
            catch
            {
                outText = "";
            }
            return outText;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTextBoxTextParagraphProperties(int slideID, string checkText, string attribute)
        {
            // Evaluates attribute as an XPath relative to the paragraph that holds a run
            // containing checkText, for example "a:pPr/@algn", and returns its value. The load
            // sits outside the try, so a bad index or unreadable slide throws. Only direct p:sp
            // children of spTree are searched, and "" is returned when nothing matches.
            var st = "";
            xDoc.Load(PresentationPath + "/ppt/" + l_Slide[slideID].slide.fileName);
            try
            {
                var nodes = xDoc.SelectNodes("/p:sld/p:cSld/p:spTree/p:sp/p:txBody", NamespaceManager);
                foreach (XmlNode node in nodes)
                {
                    try
                    {
                        var pNodes = node.SelectNodes("./a:p", NamespaceManager);
                        foreach (XmlNode pnode in pNodes)
                        {
                            var tNodes = pnode.SelectNodes("./a:r", NamespaceManager);
                            foreach (XmlNode tnode in tNodes)
                            {
                                try
                                {
                                    // An empty checkText matches every run that has a:t. If the
                                    // attribute path selects nothing, the null Value is swallowed
                                    // by the catch and st keeps its earlier value.
                                    if (tnode.SelectSingleNode("./a:t", NamespaceManager).InnerText.IndexOf(checkText) >= 0)
                                    {
                                        st = pnode.SelectSingleNode(attribute, NamespaceManager).Value;
                                        // This break leaves only the run loop, so later paragraphs
                                        // and shapes are still scanned and the last match wins.
                                        break;
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                    catch { }
                }

            }
            catch {
                st = "NoEntry";
            }
            return st;
        }


    }

}
