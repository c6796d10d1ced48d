/*
 * Reads drawings out of the WordprocessingML body held in the shared static xDoc, using the shared
 * NamespaceManager to resolve the w, wp, a, pic, r, dgm and v prefixes, so both must be set before
 * any method here is called. Each method rescans the paragraphs directly under w:body (GetPicAlign
 * also takes the tables there), then every w:r/w:drawing inside them, and packs what it finds into
 * a delimited string or a count. GetPictureStyleItem parses the string built by GetPictureInRun,
 * and GetAllPicName maps image relationship ids through the shared l_FileCollection. Most lookup
 * failures are caught and turned into default text or skipped, so these methods usually return
 * partial output rather than throw.
 */
using System;
using System.Xml;
using System.Data.SQLite;
using System.Windows.Forms;

namespace SOLSARIA.MyOpenXML
{
    public partial class WordprocessingMLFix
    {
        /// <summary>
        /// 判断是否含有图片
        /// </summary>
        /// <returns></returns>
        public static string GetPicInRun()
        {
            // Builds one record per drawing, in document order, by joining seven "|key:value;"
            // fields. Each field has its own try, so a missing node only replaces that field.
            // Example: an extent with cx="5486400" cy="3200400" and a docPr with name="Picture 1"
            // and no descr give "|5486400:3200400;|Name:Picture 1;|descr:;" and so on.
            string s = "";
            // "//w:body/w:p" matches only paragraphs that are direct children of w:body, so
            // paragraphs inside table cells are not scanned. Drawings nested deeper within a
            // scanned paragraph, such as inside a text box, are still found by the relative query.
            XmlNodeList nl = xDoc.SelectNodes("//w:body/w:p", NamespaceManager);
            foreach (XmlNode n in nl)
            {
                // The outer catch drops the rest of a paragraph only when the drawing query itself
                // throws. The per-field catches below absorb the cases where a node is missing.
                try
                {
                    XmlNodeList nlP = n.SelectNodes(".//w:r/w:drawing", NamespaceManager);
                    foreach (XmlNode nl_P in nlP)
                    {
                        // nP is null when the drawing has no wp:extent. Each lookup on nP below
                        // then throws, and its default text is written instead.
                        XmlNode nP = nl_P.SelectSingleNode(@".//wp:extent", NamespaceManager);
                        try
                        {
                            int cx = int.Parse(nP.SelectSingleNode(@"./@cx", NamespaceManager).Value);
                            int cy = int.Parse(nP.SelectSingleNode(@"./@cy", NamespaceManager).Value);
                            // Each drawing adds "|width:height;", taken from the cx and cy
                            // attributes of wp:extent. Any missing or unparsable value gives "|0:0;".
                            s += "|" + cx.ToString() + ":" + cy.ToString() + ";";
                        }
                        catch
                        {
                            s += "|0:0;";
                        }

                        try
                        {
                            // docPr is searched from the drawing rather than from nP, so Name and
                            // descr can still be read when wp:extent is absent.
                            s = s + "|Name:" + nl_P.SelectSingleNode(@".//wp:docPr/@name", NamespaceManager).Value + ";";
                        }
                        catch
                        {
                            // Defaults differ by field: Name falls back to "Image", captionPos to
                            // "top" and NameAttr to "PicChart1", while descr, rEmbed and
                            // TextBoxTextValue fall back to empty text.
                            s += "|Name:Image;";
                        }

                        try
                        {
                            s = s + "|descr:" + nl_P.SelectSingleNode(@".//wp:docPr/@descr", NamespaceManager).Value + ";";
                        }
                        catch
                        {
                            s += "|descr:" + ";";
                        }

                        try
                        {
                            // captionPos and a:name are searched from nP, the wp:extent node, with
                            // ".//@...", which covers that element and its descendants. When nP is
                            // null, both fall back to their defaults.
                            s = s + "|captionPos:" + nP.SelectSingleNode(@".//@captionPos", NamespaceManager).Value + ";";
                        }
                        catch
                        {
                            s += "|captionPos:top;";
                        }

                        try
                        {
                            s = s + "|NameAttr:" + nP.SelectSingleNode(@".//@a:name", NamespaceManager).Value + ";";
                        }
                        catch
                        {
                            s += "|NameAttr:PicChart1;";
                        }

                        try
                        {
                            // The path is searched from the drawing node.
                            s = s + "|rEmbed:" + nl_P.SelectSingleNode(@".//a:graphic/a:graphicData/pic:pic/pic:blipFill/a:blip/@r:embed", NamespaceManager).Value + ";";
                        }
                        catch
                        {
                            s += "|rEmbed:" + ";";
                        }

                        try
                        {
                            // InnerText joins the text of every run in the first paragraph of the
                            // first text box under the drawing. Later paragraphs of that text box
                            // are not included.
                            s = s + "|TextBoxTextValue:" + nl_P.SelectSingleNode(@".//w:txbxContent/w:p", NamespaceManager).InnerText + ";";
                        }
                        catch
                        {
                            s += "|TextBoxTextValue:" + ";";
                        }
                    }
                }
                catch { }
            }

            // An empty string means no drawing was found in any direct body paragraph. Otherwise
            // the records follow one another, separated only by their own '|' and ';' marks.
            return s;

        }
        /// <summary>
        /// 判断是否含有图片，且提取另一个属性，表示图片形状
        /// </summary>
        /// <returns></returns>
        public static string GetPictureInRun()
        {
            // For each preset geometry (a:prstGeom under pic:spPr) of each drawing, appends
            // ";prstGeom:" and the element name, then up to four ";"-prefixed parts. Any part
            // whose node is missing is skipped silently, and unlike GetPicInRun no default text is
            // written.
            string s = "";
            XmlNodeList nl = xDoc.SelectNodes("//w:body/w:p", NamespaceManager);
            foreach (XmlNode n in nl)
            {
                try
                {
                    XmlNodeList nlP = n.SelectNodes(".//w:r/w:drawing", NamespaceManager);
                    foreach (XmlNode nl_P in nlP)
                    {
                        XmlNodeList nl_a = nl_P.SelectNodes(@".//pic:spPr/a:prstGeom", NamespaceManager);
                        foreach (XmlNode nl_a_l in nl_a)
                        {
                            // Name is the element's qualified name as written in the document, for
                            // example "a:prstGeom", not the value of prst.
                            s = s + ";prstGeom:" + nl_a_l.Name;
                            try
                            {
                                // prst holds the preset shape name, for example "rect" or
                                // "roundRect".
                                s = s + ";" + nl_a_l.SelectSingleNode(@"./@prst", NamespaceManager).Value;
                            }
                            catch { }
                            try
                            {
                                // An XmlElement's Value is null, and concatenating null adds
                                // nothing. So this part adds only ";" when a:avLst exists, and
                                // nothing when it does not, because the null node throws and the
                                // catch skips it.
                                s = s + ";" + nl_a_l.SelectSingleNode(@"./a:avLst", NamespaceManager).Value;
                            }
                            catch { }
                            try
                            {
                                s = s + ";" + nl_a_l.SelectSingleNode(@"./a:avLst/@name", NamespaceManager).Value;
                            }
                            catch { }
                            try
                            {
                                // SelectSingleNode returns only the first a:gd, so at most one
                                // guide name is reported per geometry.
                                s = s + ";" + nl_a_l.SelectSingleNode(@"./a:avLst/a:gd/@name", NamespaceManager).InnerText;
                            }
                            catch { }
                        }
                    }
                }
                catch { }
            }

            return s;

        }
        public static string GetPictureStyleItem(int flag, string checkFillColor)
        {
            // flag selects the key to search for: 0 gives "a:avLst.name:" and 1 gives
            // "a:avLst.name.fmla:". Any other flag leaves s empty, so the method returns "".
            // checkFillColor chooses which '|'-separated item of GetPictureInRun's output is
            // searched.
            string s = "";
            string value = GetPictureInRun();
            string[] items = value.Split('|');
            bool c = false;
            string valueKey = "";
            if (flag == 0)
            {
                valueKey = "a:avLst.name:";
            }
            else if (flag == 1)
            {
                valueKey = "a:avLst.name.fmla:";
            }
            // Finds the first '|'-separated item that contains checkFillColor, splits it on ';',
            // and takes the first part that contains valueKey. An empty checkFillColor matches the
            // first item, because IndexOf("") is 0. A null one makes IndexOf throw
            // ArgumentNullException, which is not caught here.
            for (int i = 0; i < items.Length; i++)
            {
                if (items[i].IndexOf(checkFillColor) >= 0)
                {
                    items = items[i].Split(';');
                    for (int m = 0; m < items.Length; m++)
                    {
                        if (items[m].IndexOf(valueKey) >= 0)
                        {
                            // With k as the index of the first "val", the start is k+1 and the
                            // length is len-k-3, so the text runs from one character after that
                            // "v" up to two characters before the end. If "val" is absent, k is -1
                            // and the text runs from index 0 to len-2.
                            value = items[m].Substring(items[m].IndexOf("val") + 1, items[m].Length - items[m].IndexOf("val") - 3);
                            c = true;
                            break;
                        }
                    }
                    if (c)
                    {
                        break;
                    }

                }
                if (c)
                {
                    break;
                }
            }

            // double.Parse uses the current culture. A value that parses is returned unchanged as
            // text. Anything else, including the whole GetPictureInRun string left in value when
            // no key matched, yields "缺失".
            if (flag == 0 || flag == 1)
            {
                try
                {
                    double d = double.Parse(value);
                    s = value;
                }
                catch
                {
                    s = "缺失";
                }
            }

            return s;

        }
        /// <summary>
        /// 获取一共插入了几张图片
        /// </summary>
        /// <returns></returns>
        public static int GetPicCount()
        {
            // Counts only drawings that have a wp:extent element, in paragraphs directly under
            // w:body. Drawings without wp:extent are not counted.
            int i = 0;
            XmlNodeList nl = xDoc.SelectNodes("//w:body/w:p", NamespaceManager);
            foreach (XmlNode n in nl)
            {
                try
                {
                    XmlNodeList nlP = n.SelectNodes(".//w:r/w:drawing", NamespaceManager);
                    foreach (XmlNode nl_P in nlP)
                    {
                        if (nl_P.SelectSingleNode(@".//wp:extent", NamespaceManager) != null)
                        {
                            i = i + 1;
                        }
                    }
                }
                catch { }
            }

            return i;
        }
        /// <summary>
        /// flag为0代表检查左对齐，1代表检查居中对齐
        /// sectionIndex为第几节检查
        /// </summary>
        /// <param name="sectionIndex"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static string GetPicAlign(int sectionIndex, int flag)
        {
            // With flag 0, "正确" means the section holds a drawing with wp:extent. With flag 1, it
            // means a drawing holds wp:align or, failing that, wp:posOffset, the two ways
            // DrawingML positions an anchored drawing inside wp:positionH or wp:positionV. Any
            // other flag, or no match, returns "".
            string s = "";
            int pNum = 0;//从第几节开始算起
            XmlNodeList nodeList;
            XmlNode bookmarkStartNode;
            bool isCheckOver = false;
            // Walks every direct child of w:body, but only w:p and w:tbl are used. The body-level
            // w:sectPr is not a paragraph, so it never raises pNum.
            nodeList = xDoc.SelectNodes("//w:body/*", NamespaceManager);

            foreach (XmlNode n in nodeList)//按节的方式检查
            {

                if (n.Name == "w:p" || n.Name == "w:tbl")
                {


                    if (n.Name == "w:p")//标题属于p
                    {
                        bookmarkStartNode = n.SelectSingleNode(@"./w:pPr/w:sectPr", NamespaceManager);
                    }
                    else
                    {
                        // For a table, bookmarkStartNode is the table itself, so every table
                        // raises pNum just as a paragraph with w:pPr/w:sectPr does.
                        bookmarkStartNode = n;//表格属于tbl
                    }
                    if (bookmarkStartNode != null)//每遇到分节节点，开始算起，作为一节
                    {
                        // pNum is raised before the node is checked, so the node that raises it
                        // already belongs to the new count. Example with sectionIndex 1: nodes
                        // before the first such paragraph or table have pNum 0 and are skipped.
                        // That node and the ones after it are checked until the next one makes
                        // pNum 2. sectionIndex 0 checks only the nodes before the first one.
                        pNum = pNum + 1;
                    }

                    if (pNum == sectionIndex)
                    {
                        switch (flag)
                        {
                            case 0:
                                //检查节内段落中是否含有图片
                                try
                                {
                                    XmlNodeList nl = n.SelectNodes(".//w:r/w:drawing", NamespaceManager);
                                    foreach (XmlNode nl_P in nl)
                                    {
                                        if (nl_P.SelectSingleNode(@".//wp:extent", NamespaceManager) != null)
                                        {
                                            s = "正确";
                                            isCheckOver = true;//本节已经检查完毕
                                            break;
                                        }
                                    }
                                }
                                catch { continue; }
                                break;
                            case 1:
                                //检查节内段落中是否含有图片，且是否与tab对齐
                                try
                                {
                                    XmlNodeList nl = n.SelectNodes(".//w:r/w:drawing", NamespaceManager);
                                    foreach (XmlNode nl_P in nl)
                                    {
                                        if (nl_P.SelectSingleNode(@".//wp:align", NamespaceManager) != null)
                                        {
                                            s = "正确";
                                            isCheckOver = true;//本节已经检查完毕
                                            break;
                                        }
                                    }
                                }
                                catch { s = ""; continue; }

                                // s is still empty here when no drawing had wp:align. A second
                                // pass over the same drawings then accepts wp:posOffset instead.
                                if (s.Length == 0)
                                {
                                    try
                                    {
                                        XmlNodeList nl = n.SelectNodes(".//w:r/w:drawing", NamespaceManager);
                                        foreach (XmlNode nl_P in nl)
                                        {
                                            if (nl_P.SelectSingleNode(@".//wp:posOffset", NamespaceManager) != null)
                                            {
                                                s = "正确";
                                                isCheckOver = true;//本节已经检查完毕
                                                break;
                                            }
                                        }
                                    }
                                    catch { s = ""; continue; }

                                }


                                break;
                        }
                        // A match sets isCheckOver and stops the walk. Without a match, the loop
                        // runs on to the end, but later nodes no longer satisfy pNum ==
                        // sectionIndex.
                        if (isCheckOver)
                        {
                            break;
                        }
                    }
                }

            }

            return s;

        }
        /// <summary>
        /// 获取所有图形名称
        /// </summary>
        /// <returns></returns>
        public static string GetAllPicName()
        {
            // Uses the same walk as GetPicInRun, but each field is appended only when its node is
            // found, so a drawing with nothing else still yields "|docPr:...;".
            string s = "";

            XmlNodeList nl = xDoc.SelectNodes("//w:body/w:p", NamespaceManager);
            foreach (XmlNode n in nl)
            {

                try
                {
                    XmlNodeList nlP = n.SelectNodes(".//w:r/w:drawing", NamespaceManager);
                    foreach (XmlNode nl_P in nlP)
                    {


                        try
                        {
                            // nl_P.Name is the drawing element's own qualified name, such as
                            // "w:drawing", and not a wp:docPr attribute.
                            s = s + "|docPr:" + nl_P.Name + ";";
                        }
                        catch { }

                        try
                        {
                            // ".//@descr" and ".//@name" take the first such attribute anywhere
                            // under the drawing, in document order, which need not be on wp:docPr.
                            s = s + "|descr:" + nl_P.SelectSingleNode(@".//@descr", NamespaceManager).Value + ";";
                        }
                        catch { }

                        try
                        {
                            s = s + "|name:" + nl_P.SelectSingleNode(@".//@name", NamespaceManager).Value + ";";
                        }
                        catch { }

                        try
                        {
                            // The ';' is added before the lookup, so tmpvalue still ends in ';'
                            // when compared with each fc.rId. On a match, fc.name replaces the
                            // whole text and is appended without a ';'. Ids that do not contain
                            // "image" skip the lookup.
                            string tmpvalue = nl_P.SelectSingleNode(@".//a:blip/@r:embed", NamespaceManager).Value + ";";
                            if (tmpvalue.IndexOf("image") >= 0)
                            {
                                foreach (FileCollection fc in l_FileCollection)
                                {
                                    if (fc.rId == tmpvalue)
                                    {
                                        tmpvalue = fc.name;
                                        break;
                                    }
                                }
                            }
                            s = s + "|blip:" + tmpvalue;
                        }
                        catch { }

                        try
                        {
                            s = s + "|txbxContent:" + nl_P.SelectSingleNode(@".//w:txbxContent/w:p", NamespaceManager).InnerText + ";";
                        }
                        catch { }

                    }
                }
                catch { }

            }
            return s;
        }

        /// <summary>
        /// 指定页码是否包含图形
        /// </summary>
        /// <param name="pageNum"></param>
        /// <returns></returns>
        public static string PageIncludeDrawing(int pageNum)
        {
            // Returns "img" when the given page holds a drawing, and "" otherwise. Pages are
            // counted only from explicit breaks in body paragraphs, not from layout, so text that
            // flows onto a new page by itself is not detected.
            string s = "";
            string includeDrawingValue = "";
            int tmpPageNum = 0;


            XmlNodeList nl = xDoc.SelectNodes("//w:body/w:p", NamespaceManager);
            foreach (XmlNode n in nl)
            {
                try
                {
                    XmlNodeList nlP = n.SelectNodes(".//w:r/w:drawing", NamespaceManager);
                    foreach (XmlNode nl_P in nlP)
                    {
                        // The loop body ignores the node. Any drawing in the paragraph just sets
                        // the flag to "img".
                        includeDrawingValue = "img";
                    }
                }
                catch { }

                try
                {
                    // A paragraph with a page break or a section break ends a page. Any other
                    // paragraph adds no page, and its drawing flag carries over to the next one.
                    if (n.SelectSingleNode(@".//w:br[@w:type='page']", NamespaceManager) != null || n.SelectSingleNode(@".//w:sectPr", NamespaceManager) != null)//换行也算一页
                    {
                        // Example: P1 has a drawing, P2 has a page break, P3 has text and P4 has a
                        // page break. For pageNum 1, P1 sets "img" and P2 makes the count 1,
                        // returning "img". For pageNum 2, P2 makes the count 1 and clears the
                        // flag, then P4 makes it 2 and returns "". A drawing in the break
                        // paragraph itself counts for the page that paragraph ends.
                        tmpPageNum = tmpPageNum + 1;
                        if (tmpPageNum == pageNum)
                        {
                            s = includeDrawingValue;
                            break;
                        }
                        else
                        {
                            includeDrawingValue = "";
                        }

                    }
                }
                catch { }

            }
            // A pageNum below 1, or one beyond the number of breaks, gives "", because the text
            // after the last break never raises the count.
            return s;
        }
        /// <summary>
        /// 判断是否包含SmartArt图形（组织结构图等）
        /// </summary>
        /// <returns></returns>
        public static string GetSmartArt()
        {
            // Returns the relationship ids of the first SmartArt found, reading r:dm, r:lo, r:qs
            // and r:cs in turn. On dgm:relIds these name the data, layout, quick style and colors
            // parts. Each id is prefixed with the same ";r:dm:" label, for example
            // ";r:dm:rId4;r:dm:rId5;r:dm:rId6;r:dm:rId7".
            string s = "";
            string v = "";
            XmlNodeList nl = xDoc.SelectNodes("//w:body/w:p", NamespaceManager);

            foreach (XmlNode n in nl)
            {
                try
                {
                    XmlNodeList nlP = n.SelectNodes(".//w:r/w:drawing", NamespaceManager);
                    // VML w:pict elements are searched only when the paragraph has no w:drawing at
                    // all.
                    if (nlP.Count == 0)
                    {
                        nlP = n.SelectNodes(".//w:r/w:pict", NamespaceManager);
                    }
                    foreach (XmlNode nl_P in nlP)
                    {
                        try
                        {
                            XmlNode nP = nl_P.SelectSingleNode(@".//dgm:relIds", NamespaceManager);
                            // If relIds or any of the four attributes is missing, the exception
                            // reaches the catch, which clears v so the next attempt starts empty.
                            v = v + ";r:dm:" + nP.SelectSingleNode(@".//@r:dm", NamespaceManager).Value;
                            v = v + ";r:dm:" + nP.SelectSingleNode(@".//@r:lo", NamespaceManager).Value;
                            v = v + ";r:dm:" + nP.SelectSingleNode(@".//@r:qs", NamespaceManager).Value;
                            v = v + ";r:dm:" + nP.SelectSingleNode(@".//@r:cs", NamespaceManager).Value;
                            // This break leaves the loop over the paragraph's drawings at the
                            // first full match. The check after that loop then stops the paragraph
                            // walk too.
                            break;
                        }
                        catch
                        {
                            v = "";
                        }
                        if (v.Length == 0)
                        {
                            try
                            {
                                // The second attempt reads the same four attributes from a VML
                                // v:imagedata element under the node.
                                XmlNode nP = nl_P.SelectSingleNode(@".//v:imagedata", NamespaceManager);
                                v = v + ";r:dm:" + nP.SelectSingleNode(@".//@r:dm", NamespaceManager).Value;
                                v = v + ";r:dm:" + nP.SelectSingleNode(@".//@r:lo", NamespaceManager).Value;
                                v = v + ";r:dm:" + nP.SelectSingleNode(@".//@r:qs", NamespaceManager).Value;
                                v = v + ";r:dm:" + nP.SelectSingleNode(@".//@r:cs", NamespaceManager).Value;
                                break;
                            }
                            catch
                            {
                                v = "";
                            }
                        }
                        if (v.Length == 0)
                        {
                            try
                            {
                                // The third attempt tries each v:imagedata found at this
                                // group/roundrect path. ".//v:imagedata" run from such a node
                                // matches the node itself, and its break leaves only this inner
                                // loop.
                                XmlNodeList nP = nl_P.SelectNodes(@"./w:pict/v:group/v:roundrect/v:imagedata", NamespaceManager);
                                foreach (XmlNode groupNode in nP)
                                {
                                    try
                                    {
                                        XmlNode n_nlP = groupNode.SelectSingleNode(@".//v:imagedata", NamespaceManager);
                                        v = v + ";r:dm:" + n_nlP.SelectSingleNode(@".//@r:dm", NamespaceManager).Value;
                                        v = v + ";r:dm:" + n_nlP.SelectSingleNode(@".//@r:lo", NamespaceManager).Value;
                                        v = v + ";r:dm:" + n_nlP.SelectSingleNode(@".//@r:qs", NamespaceManager).Value;
                                        v = v + ";r:dm:" + n_nlP.SelectSingleNode(@".//@r:cs", NamespaceManager).Value;
                                        break;
                                    }
                                    catch { }
                                }
                            }
                            catch { }
                        }

                    }
                }
                catch { continue; }

                // Any non-empty v, from whichever attempt, ends the walk over paragraphs. When the
                // paragraph query throws, continue skips this check.
                if (v.Length != 0)
                {
                    break;
                }

            }

            s = v;
            return s;
        }
        /// <summary>
        /// 判断文本框为SmartArt图形（组织结构图等）
        /// </summary>
        /// <returns></returns>
        public static string GetSmartArtInTextBox()
        {
            string s = "";
            XmlNodeList nl = xDoc.SelectNodes("//w:body/w:p", NamespaceManager);
            foreach (XmlNode n in nl)
            {
                try
                {
                    XmlNodeList nlP = n.SelectNodes(".//w:r/w:drawing", NamespaceManager);
                    foreach (XmlNode nl_P in nlP)
                    {
                    }
                }
                catch { }

            }

            return s;
        }
    }
}
