/*
 * Reads the XML parts of an unpacked presentation folder to answer questions about a slide's
 * relationships, pictures, text, transitions, tables and SmartArt. Every method builds a path from
 * PresentationPath, "\ppt\" and a slide file name held in l_Slide, loads that part into the shared
 * static xDoc, and runs XPath queries that use the prefixes registered in NamespaceManager. Each
 * call replaces the content of xDoc, so after any call xDoc holds whichever part was loaded last.
 * The counting methods take a 1-based slide number and read every slide when that number is zero;
 * the single-slide checks take a 0-based index into l_Slide. Most methods catch exceptions and
 * return "", false or 0, but CheckInPPT, CheckTableInSlide and GetTableCount let them reach the
 * caller.
 */
using System;
using System.Xml;

namespace SOLSARIA.MyOpenXML
{
    public partial class PresentationFix
    {
        /// <summary>
        /// Collects relationships of a slide, or of every slide, whose Type contains Attr as a
        /// substring, so Attr "image" matches any Type ending in "/image". Flag 0 appends the Type,
        /// 1 the Target, 2 the Target found again by Id, and 3 a bracketed record; each entry ends
        /// in ";" or ", ". Any other flag adds nothing. A slide whose part fails to load or query
        /// is skipped by the outer catch, and the other slides still run.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetTuXing(int Id, int flag, string Attr)
        {
            string _str = "";
            int _start, _max;
            // Id is a 1-based slide number: Id 3 gives _start 2 and _max 3, so only l_Slide[2] is
            // read. Id 0 or less reads every slide.
            if (Id>0)
            {
                _start = Id-1;
                _max = Id;
            }
            else
            {
                _start = 0;
                _max = l_Slide.Count;
            }
            for (int i = _start; i < _max; i++)
            {
                //枚举各页
                try
                {
                    // Relationship nodes are queried from the slide's relationships part, e.g.
                    // "slides/_rels/slide2.xml.rels" for "slides/slide2.xml".
                    xDoc.Load(PresentationPath + "\\ppt\\" + l_Slide[i].slide.fileName.Insert(l_Slide[i].slide.fileName.LastIndexOf("/") + 1, "_rels/") + ".rels");
                    XmlNodeList xnl = xDoc.SelectNodes("/rel:Relationships/rel:Relationship", NamespaceManager);
                    // A relationship without a Type attribute makes SelectSingleNode return null,
                    // and the exception ends this slide's loop at that node, so later
                    // relationships of the same slide are skipped.
                    for (int j = 0; j < xnl.Count; j++)
                    {
                        if (flag == 0)
                        {
                            string _r_Type = xnl[j].SelectSingleNode("attribute::Type", NamespaceManager).Value;
                            if (_r_Type.Contains(Attr))
                            _str = _str + xnl[j].SelectSingleNode("attribute::Type", NamespaceManager).Value+";";
                        }
                        else if (flag == 1)
                        {
                            string _r_Type = xnl[j].SelectSingleNode("attribute::Type", NamespaceManager).Value;
                            if (_r_Type.Contains(Attr))
                                _str = _str + xnl[j].SelectSingleNode("attribute::Target", NamespaceManager).InnerText + ";";
                        }
                        else if (flag == 2)
                        {
                            // Flag 2 reloads the slide's relationships part and looks the matched
                            // Id up again, appending the Target of every relationship with that
                            // Id.
                            string _r_Type = xnl[j].SelectSingleNode("attribute::Type", NamespaceManager).Value;
                            if (_r_Type.Contains(Attr))
                            {
                                // The slide being read, also when Id <= 0 reads every slide.
                                int _last = i;
                                try
                                {
                                    string _p_ID = xnl[j].SelectSingleNode("attribute::Id", NamespaceManager).Value;
                                    string _path = l_Slide[_last].slide.fileName.Substring(0, l_Slide[_last].slide.fileName.LastIndexOf("/") + 1);
                                    // For "slides/slide2.xml" this gives "slides/" + "_rels" +
                                    // "/slide2.xml" + ".rels", which is
                                    // "slides/_rels/slide2.xml.rels", the same part the Insert
                                    // call above names.
                                    _path = _path + "_rels" + l_Slide[_last].slide.fileName.Substring(l_Slide[_last].slide.fileName.LastIndexOf("/"), l_Slide[_last].slide.fileName.Length - l_Slide[_last].slide.fileName.LastIndexOf("/")) + ".rels";
                                    xDoc.Load(PresentationPath + "\\ppt\\" + _path);
                                    XmlNodeList _xnl = xDoc.SelectNodes("/rel:Relationships/rel:Relationship", NamespaceManager);
                                    for (int _i = 0; _i < _xnl.Count; _i++)
                                    {
                                        // Id has no prefix, so it is found without the namespace
                                        // manager; a relationship lacking Id throws, and the inner
                                        // catch ends the lookup for this match only.
                                        if (_xnl[_i].SelectSingleNode("attribute::Id").Value == _p_ID)
                                        {
                                            _str = _str + _xnl[_i].SelectSingleNode("@Target").Value + ";";
                                        }
                                    }
                                }
                                catch (Exception)
                                {}                               
                            }
                        }
                        else if (flag == 3)
                        {
                            string _r_Type = xnl[j].SelectSingleNode("attribute::Type", NamespaceManager).Value;
                            if (_r_Type.Contains(Attr))
                            {
                                // Each match gives "Link[id;], Target[t;], TargetMode[m;],
                                // Type[type;], ". A relationship without TargetMode, as internal
                                // ones are, gives "TargetMode[;]".
                                _str = _str + "Link[" + xnl[j].SelectSingleNode("attribute::Id", NamespaceManager).InnerText + ";";
                                _str = _str + "], Target[" + xnl[j].SelectSingleNode("attribute::Target", NamespaceManager).InnerText + ";";
                                _str = _str + "], TargetMode[" + xnl[j].SelectSingleNode("attribute::TargetMode", NamespaceManager)?.InnerText + ";";
                                _str = _str + "], Type[" + xnl[j].SelectSingleNode("attribute::Type", NamespaceManager).InnerText + ";], ";
                            }
                        }
                    }
                }
                catch { }
            }
            return _str;
        }

        /// <summary>
        /// Reads the relationship at position idx in the part loaded for l_Slide[Id] and returns
        /// its Id when flag is 0 and its Target otherwise. Id is a 0-based index here. An index
        /// outside l_Slide, a missing node or a failed load returns "".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetTuXingAniminate(int Id, int idx, int flag)
        {
            string _str = "";
            try
            {
                xDoc.Load(PresentationPath + "\\ppt\\" + l_Slide[Id].slide.fileName);
                XmlNodeList xnl = xDoc.SelectNodes("/rel:Relationships/rel:Relationship", NamespaceManager);
                // Any flag other than 0, including negative values, takes the Target branch.
                if (flag == 0)
                {
                    _str = xnl[idx].SelectSingleNode("attribute::Id", NamespaceManager).Value;
                }
                else
                {
                    _str = xnl[idx].SelectSingleNode("attribute::Target", NamespaceManager).Value;

                }
            }
            catch (Exception)
            { }
            return _str;
        }

        //获取图形渐变动画框个数
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetPicCountEffic(int flag)
        {
            // Sums the p14:bounChEffect elements found in the extension lists of ordinary shapes
            // (p:sp); pictures and group members are not searched. flag follows the 1-based
            // numbering of GetTuXing: flag 2 reads only l_Slide[1], and 0 or less reads all
            // slides.
            int _str = 0;
            int _start,_max;
            if (flag > 0)
            {
                _start = flag - 1;
                _max = flag;
            }
            else
            {
                _start = 0;
                _max = l_Slide.Count;
            }
                for (int i = _start; i < _max; i++)
                {
                    try
                    {
                        xDoc.Load(PresentationPath + "\\ppt\\" + l_Slide[i].slide.fileName);
                        XmlNodeList xnl = xDoc.SelectNodes("/p:sld/p:cSld/p:spTree/p:sp/p:nvSpPr/p:nvPr/p:extLst/p:ext/p14:bounChEffect", NamespaceManager);
                        // A slide whose part fails to load adds nothing, and counting goes on with
                        // the next slide.
                        _str = _str + xnl.Count;
                    }
                    catch { }
                }
            return _str;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetPicCount(int flag)
        {
            // Counts picture elements that sit directly under the slide's shape tree, summed over
            // the chosen slides; pictures nested inside group shapes (p:grpSp) do not match this
            // path and are not counted.
            int _str = 0;
            int _start, _max;
            if (flag > 0)
            {
                _start = flag - 1;
                _max = flag;
            }
            else
            {
                _start = 0;
                _max = l_Slide.Count;
            }
            for (int i = _start; i < _max; i++)
            {
                try
                {
                    xDoc.Load(PresentationPath + "\\ppt\\" + l_Slide[i].slide.fileName);
                    XmlNodeList xnl = xDoc.SelectNodes("/p:sld/p:cSld/p:spTree/p:pic", NamespaceManager);
                    _str = _str + xnl.Count;
                }
                catch { }
            }
            return _str;
        }

        /// <summary>
        /// For each chosen slide, reads the relationship id of its background image fill and finds
        /// the l_Slide entry whose RelationshipId equals it. The pictures of that matched entry's
        /// part are counted instead of the slide's own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetPicCountByRid(int flag)
        {
            int _str = 0;
            int _start, _max;
            if (flag > 0)
            {
                _start = flag - 1;
                _max = flag;
            }
            else
            {
                _start = 0;
                _max = l_Slide.Count;
            }
            for (int i = _start; i < _max; i++)
            {
                try
                {
                    
                    xDoc.Load(PresentationPath + "\\ppt\\" + l_Slide[i].slide.fileName);
                    // A slide without a picture background yields null here, and the exception
                    // skips it. The same happens when Find below returns null because no slide has
                    // that id.
                    string _RID = xDoc.SelectSingleNode("/p:sld/p:cSld/p:bg/p:bgPr/a:blipFill/a:blip/@r:embed",NamespaceManager).Value;
                    Slide _s = l_Slide.Find(delegate(Slide p) { return p.slide.RelationshipId == _RID; });
                    xDoc.Load(PresentationPath + "\\ppt\\" + _s.slide.fileName);
                    XmlNodeList xnl = xDoc.SelectNodes("/p:sld/p:cSld/p:spTree/p:pic", NamespaceManager);
                    _str = _str + xnl.Count;
                }
                catch { }
            }
            return _str;
        }


        /// <summary>
        /// Tests the shapes of l_Slide[slideID], a 0-based index, for checkText in a way chosen by
        /// flag. Any exception, including one from a run without an a:t child, ends the whole check
        /// with false, even if a later shape would match. Flags outside 0 to 3 give false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool CheckTextInSlide(string checkText, int slideID, int textBoxID, int flag)
        {
            bool _b = false;
            string _str = "";
            XmlNodeList xnl;
            try
            {
                xDoc.Load(PresentationPath + "\\ppt\\" + l_Slide[slideID].slide.fileName);
                xnl = xDoc.SelectNodes("/p:sld/p:cSld/p:spTree/p:sp", NamespaceManager);
                if (flag == 0)
                {
                    // Flag 0 joins the run text of one shape at a time and resets it per shape, so
                    // a match must lie within a single shape. An empty checkText matches the first
                    // shape, because IndexOf("") is 0.
                    foreach (XmlNode _xn in xnl)
                    {
                        _str = "";
                        XmlNodeList _xn2 = _xn.SelectNodes("p:txBody/a:p/a:r", NamespaceManager);
                        foreach (XmlNode _xn3 in _xn2)
                        {
                            _str = _str + _xn3.SelectSingleNode("a:t", NamespaceManager).InnerText;
                        }
                        if (_str.IndexOf(checkText) >= 0)
                        {
                            _b = true;
                            break;
                        }
                    }
                }
                else if (flag == 1)
                {
                    // Flag 1 never resets _str, so the text keeps growing across shapes and a
                    // match can span two shapes: "Hel" at the end of one shape and "lo" at the
                    // start of the next match "Hello".
                    foreach (XmlNode _xn in xnl)
                    {
                        XmlNodeList _xn2 = _xn.SelectNodes("p:txBody/a:p/a:r", NamespaceManager);
                        foreach (XmlNode _xn3 in _xn2)
                        {
                            _str = _str + _xn3.SelectSingleNode("a:t", NamespaceManager).InnerText;
                            if (_str.IndexOf(checkText) >= 0)
                            {
                                _b = true;
                                return _b;
                            }
                        }
                    }
                }
                else if (flag == 2)
                {
                    // Flag 2 needs a shape whose full InnerText contains checkText and which has
                    // at least one run carrying a click hyperlink. The hyperlink may sit on any
                    // run of that shape, not only on the matching text.
                    foreach (XmlNode _xn in xnl)
                    {
                        if (_xn.InnerText.Contains(checkText))
                        {
                            XmlNodeList _xn2 = _xn.SelectNodes("p:txBody/a:p/a:r/a:rPr/a:hlinkClick", NamespaceManager);
                            if (_xn2.Count > 0)
                            {
                                _b = true;
                                return _b;
                            }
                        }
                    }
                }
                else if (flag == 3)
                {
                    // Flag 3 resets the text per shape as flag 0 does, but reads text through the
                    // end-of-paragraph run properties path.
                    foreach (XmlNode _xn in xnl)
                    {
                        _str = "";
                        XmlNodeList _xn2 = _xn.SelectNodes("p:txBody/a:p/a:endParaRPr/a:t", NamespaceManager);//a:endParaRPr
                        foreach (XmlNode _xn3 in _xn2)
                        {
                            _str = _str + _xn3.SelectSingleNode("a:t", NamespaceManager).InnerText;
                        }
                        if (_str.IndexOf(checkText) >= 0)
                        {
                            _b = true;
                            break;
                        }
                    }
                }

            }
            catch
            {
                _b = false;
            }
            return _b;
        }

        /// <summary>
        /// Joins the InnerText of every shape on l_Slide[slideID] in document order and stops at
        /// the first point where checkText appears. Because the text is cumulative, a match may
        /// cross shape boundaries. A bad index or failed load returns false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool CheckTextInSlide2(string checkText, int slideID)
        {
            bool _b = false;
            string _str = "";
            try
            {
                xDoc.Load(PresentationPath + "\\ppt\\" + l_Slide[slideID].slide.fileName);
                XmlNodeList xnl = xDoc.SelectNodes("/p:sld/p:cSld/p:spTree/p:sp", NamespaceManager);
                foreach(XmlNode _xn in xnl)
                {
                    _str = _str + _xn.InnerText;
                    if (_str.IndexOf(checkText) >= 0)
                    {
                        _b = true;
                        break;
                    }
                }
            }
            catch
            {
                _b = false;
            }
            return _b;

        }

        //幻灯片切换时间
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetSlideTransAdvTime(int slideID,byte flag)
        {
            // Reads timing from the slide's transition element; each flag tries one source and
            // falls back to a second when the first is missing or not an integer. If both fail, or
            // the slide has no transition, the outer catch returns 0, as does any flag other than
            // 0, 1 or 2.
            int _i = 0;
            try
            {
                if (flag == 0)
                {
                    xDoc.Load(PresentationPath + "\\ppt\\" + l_Slide[slideID].slide.fileName);
                    XmlNode _xn = xDoc.SelectSingleNode("/p:sld/p:transition", NamespaceManager);
                    try
                    {
                        // A missing attribute gives null and throws, and text that is not an
                        // integer throws FormatException; either sends control to the advTm
                        // fallback.
                        _i = int.Parse(_xn.SelectSingleNode("@p14:dur", NamespaceManager).Value);
                        return _i;
                    }
                    catch
                    {
                        _i = int.Parse(_xn.SelectSingleNode("@advTm", NamespaceManager).Value);
                        return _i;
                    }

                }
                else if(flag == 1)
                {
                    xDoc.Load(PresentationPath + "\\ppt\\" + l_Slide[slideID].slide.fileName);
                    XmlNode _xn = xDoc.SelectSingleNode("/p:sld/p:transition", NamespaceManager);
                    try
                    {
                        // Flag 1 reads the speed attribute of a p14:dur child first, and then of a
                        // dur child with no namespace. Both results go through int.Parse.
                        _i = int.Parse(_xn.SelectSingleNode("p14:dur/@speed", NamespaceManager).Value); //<p14:dur speed="med"/>
                        return _i;
                    }
                    catch
                    {
                        _i = int.Parse(_xn.SelectSingleNode("dur/@speed", NamespaceManager).Value);//<dur speed="fast">
                        return _i;
                    }
                }
                else if (flag == 2)
                {
                    // Unlike flags 0 and 1, flag 2 does not return inside the try; the parsed
                    // value falls through to the final return.
                    xDoc.Load(PresentationPath + "\\ppt\\" + l_Slide[slideID].slide.fileName);
                    XmlNode _xn = xDoc.SelectSingleNode("/p:sld/p:transition", NamespaceManager);
                    try
                    {
                        _i = int.Parse(_xn.SelectSingleNode("@advTm", NamespaceManager).Value);                       
                    }
                    catch
                    {
                        _i = int.Parse(_xn.SelectSingleNode("@speed", NamespaceManager).Value);  
                    }
                }
            }
            catch
            {
               _i = 0;
            }
            return _i;
        }

        //幻灯片切换动画效果
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetSlideTransEffect(int slideID, byte flag)
        {
            // Only flag 0 is handled; every other flag returns "". The result is the InnerXml of
            // the transition's first p14 child, or of its first child in any namespace, so an
            // effect element without children gives "".
            string _i = "";
            try
            {
                if (flag == 0)
                {
                    xDoc.Load(PresentationPath + "\\ppt\\" + l_Slide[slideID].slide.fileName);
                    XmlNode _xn = xDoc.SelectSingleNode("/p:sld/p:transition", NamespaceManager);
                    try
                    {
                        _i = _xn.SelectNodes("p14:*", NamespaceManager)[0].InnerXml;
                        return _i;
                    }
                    catch
                    {
                        // When the transition has no child at all, the indexer yields no node and
                        // the access throws; the outer catch then returns "".
                        _i = _xn.SelectNodes("*", NamespaceManager)[0].InnerXml;
                        return _i;
                    }
                }
            }
            catch
            {
                _i = "";
            }
            return _i;
        
        }

        /// <summary>
        /// Searches the raw XML text of each slide part, so element names, attribute names and
        /// values match as well as visible text. It stops at the first slide that matches. There is
        /// no catch, so a part that fails to load throws to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool CheckInPPT(string checkConnent)
        {
            bool _b = false;
            for (int i = 0; i < l_Slide.Count; i++)
            {
                xDoc.Load(PresentationPath + "\\ppt\\" + l_Slide[i].slide.fileName);
                if (xDoc.InnerXml.IndexOf(checkConnent) >= 0)
                {
                    _b = true;
                    break;
                }
            }
            return _b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool CheckNumberInSlide(int slideID, int flag)
        {
            bool _b = false;
            try
            {
                xDoc.Load(PresentationPath + "\\ppt\\" + l_Slide[slideID].slide.fileName);
                XmlNodeList xnl = xDoc.SelectNodes("/p:sld/p:cSld/p:spTree/p:sp", NamespaceManager);
                foreach (XmlNode _xn in xnl)
                {                  
                    try
                    {
                        if (flag == 0)
                        {
                            if (_xn.SelectSingleNode("p:nvSpPr/p:cNvPr/@name", NamespaceManager).Value == "Title 3")
                                _b = true;
                        }
                        else if (flag == 1)
                        {
                            if (_xn.SelectSingleNode("p:nvSpPr/p:cNvPr/@name", NamespaceManager).Value.IndexOf("Text") == 0)
                                _b = true;
                        }
                    }
                    catch
                    {}
                }
            }
            catch
            {
                _b = false; 
            }
            return _b;

        }

        /// <summary>
        /// True when any table on l_Slide[slideID] has at least one row; a table without rows does
        /// not count. The path is relative, but since the context is the document node it reaches
        /// the same elements as an absolute one. There is no catch, so an index outside l_Slide
        /// throws to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool CheckTableInSlide(int slideID)
        {
            bool _b = false;
            xDoc.Load(PresentationPath + "\\ppt\\" + l_Slide[slideID].slide.fileName);
            XmlNodeList xnl = xDoc.SelectNodes("p:sld/p:cSld/p:spTree/p:graphicFrame/a:graphic/a:graphicData/a:tbl/a:tr", NamespaceManager);
            if (xnl.Count > 0)
            {
               _b = true;
            }
            return _b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetTableCount(int flag)
        {
            // When flag is 0, every slide is counted. When flag > 0, it is the single slide
            // flag-1. The returned value is a row count, not a
            // table count, and rows from every table on the slide add up.
            int _ret = 0;
            int _start, _max;
            if (flag == 0)
            {
                _start = 0;
                _max = l_Slide.Count;
            }
            else
            {
                _start = flag - 1;
                _max = flag;
            }
            // A negative flag gives a negative start index, so l_Slide[i] throws. With no catch in
            // this method, that exception reaches the caller.
            for (int i = _start; i < _max; i++)
            {
               xDoc.Load(PresentationPath + "\\ppt\\" + l_Slide[i].slide.fileName);
                XmlNodeList xnl = xDoc.SelectNodes("p:sld/p:cSld/p:spTree/p:graphicFrame/a:graphic/a:graphicData/a:tbl/a:tr", NamespaceManager);
               _ret = _ret + xnl.Count;
            }
            return _ret;
        }

        /// <summary>
        /// Returns the plain text of one table cell on l_Slide[slideID]. Any failure, such as an
        /// index out of range or a cell without a text body, returns "".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetTableCellText(int slideID, int rowIndex, int colIndex)
        {

            string _str = "";
            try
            {
                xDoc.Load(PresentationPath + "\\ppt\\" + l_Slide[slideID].slide.fileName);
                // rowIndex counts rows across every table on the slide in document order: with two
                // tables of 3 rows each, rowIndex 3 is the first row of the second table.
                XmlNodeList xnl = xDoc.SelectNodes("p:sld/p:cSld/p:spTree/p:graphicFrame/a:graphic/a:graphicData/a:tbl/a:tr", NamespaceManager);
                // colIndex counts the row's cells; the text is all of the cell's runs.
                xnl = xnl[rowIndex].SelectNodes("a:tc", NamespaceManager);
                _str = xnl[colIndex].SelectSingleNode("a:txBody", NamespaceManager).InnerText;
            }
            catch
            {
                _str = "";
            }
            return _str;
        }

        /// <summary>
        /// Reads one formatting attribute of a table cell located as in GetTableCellText. Flag 0
        /// reads paragraph alignment, 1 the East Asian line-break flag, and 2 the cell's vert
        /// attribute. Any other flag, or a missing attribute, returns "".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetTableCellAlign(int slideID, int rowIndex, int colIndex, int flag)
        {
            string _str = "";
            try
            {
                xDoc.Load(PresentationPath + "\\ppt\\" + l_Slide[slideID].slide.fileName);
                XmlNodeList xnl = xDoc.SelectNodes("p:sld/p:cSld/p:spTree/p:graphicFrame/a:graphic/a:graphicData/a:tbl/a:tr", NamespaceManager);
                // As in GetTableCellText, colIndex indexes the row's cells.
                xnl = xnl[rowIndex].SelectNodes("a:tc", NamespaceManager);
                switch (flag)
                {
                    case 0:
                        // The attribute is read from the first of the cell's paragraphs that has
                        // it. Without one, the result is "".
                        _str = xnl[colIndex].SelectSingleNode("a:txBody/a:p/a:pPr/@algn", NamespaceManager).Value;
                        break;
                    case 1:
                        _str = xnl[colIndex].SelectSingleNode("a:txBody/a:p/a:pPr/@eaLnBrk", NamespaceManager).Value;
                        break;
                    case 2:
                        // Unlike cases 0 and 1, this reads the cell properties element rather than
                        // a paragraph property.
                        _str = xnl[colIndex].SelectSingleNode("a:tcPr/@vert", NamespaceManager).Value;
                        break;
                }              
            }
            catch
            {
                _str = "";
            }
            return _str;
        
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool CheckSmartArtInSlide(int slideID)
        {
            // True when the slide has a named graphic frame that holds a diagram (SmartArt).
            bool _b = false;
            // An index outside l_Slide or a failed load ends in the catch and returns false.
            try
            {
                xDoc.Load(PresentationPath + "\\ppt\\" + l_Slide[slideID].slide.fileName);
                XmlNodeList xnl = xDoc.SelectNodes("p:sld/p:cSld/p:spTree/p:graphicFrame[a:graphic/a:graphicData/dgm:relIds]/p:nvGraphicFramePr/p:cNvPr/@name", NamespaceManager);
                if (xnl.Count > 0)
                {
                    _b = true;
                }            
            }
            catch
            {
                _b = false;
            }
            return _b;
        }

        /// <summary>
        /// Finds the first relationship of l_Slide[slideID] whose Type equals the diagram drawing
        /// relationship exactly, loads that drawing part, and returns the name attribute of its
        /// shape tree. It returns "" when no such relationship exists, and "Unknow类型" when any step
        /// throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetSmartArtName(int slideID) //获取当前画片中smartarttype类型
        {
            string _str = "";
            try
            { 
                //计算出.rels的路径
                string _path = l_Slide[slideID].slide.fileName;
                // A file name without "/" makes LastIndexOf return -1, so the second Substring
                // throws and the catch returns "Unknow类型".
                _path = _path.Substring(0, _path.LastIndexOf("/") + 1) + "_rels" + _path.Substring(_path.LastIndexOf("/"), _path.Length - _path.LastIndexOf("/")) + ".rels";
                xDoc.Load(PresentationPath + "\\ppt\\" + _path);
                //从.rels文件中获取rId
                XmlNodeList xnl = xDoc.SelectNodes("/rel:Relationships/rel:Relationship", NamespaceManager);                
                for (int i = 0; i < xnl.Count; i++)
                {
                    // The Type is compared with == here, not with a substring test as in
                    // GetTuXing, so only an exact match selects the drawing.
                    if (xnl[i].SelectSingleNode("@Type").Value == "http://schemas.microsoft.com/office/2007/relationships/diagramDrawing")
                    {
                        // Removing "../" turns a target such as "../diagrams/drawing1.xml" into
                        // "diagrams/drawing1.xml". That path is then loaded under the ppt folder.
                        _path = xnl[i].SelectSingleNode("@Target").Value.Replace("../","");//获取drawingxmldata
                        xDoc.Load(PresentationPath + "\\ppt\\" + _path);
                        // A drawing part without this attribute yields null, and the exception
                        // gives "Unknow类型" rather than "".
                        _str = xDoc.SelectSingleNode("dsp:drawing/dsp:spTree/@name", NamespaceManager).Value; //获取SmartArt名称
                        break;
                    }                   
                }
                
            }
            catch (Exception)
            {
                _str = "Unknow类型";
             }
            return _str;
        }

      
    }
}
