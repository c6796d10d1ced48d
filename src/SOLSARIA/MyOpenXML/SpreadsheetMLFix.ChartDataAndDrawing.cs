/*
 * Reads chart, drawing and sparkline details out of an unpacked workbook and returns them as plain
 * strings, starting from the part named in the shared static nowTarget. Most methods repeat one
 * walk. They load nowTarget's .rels file and take the first relationship whose Type is the
 * chartColorStyle URI. They then load that target's own .rels, take its first package
 * relationship, load that part and query it with XPath. Every step reuses the one static xDoc and
 * NamespaceManager, so each Load replaces the previous document, and xDoc holds the last part read
 * once a method returns. Any exception inside the try gives the sentinel text 所指定区域为空, while
 * finding no matching relationship gives an empty string.
 */
using System;
using System.Xml;

namespace SOLSARIA.MyOpenXML
{
    public partial class  SpreadsheetMLFix
    {
        /// <summary>
        /// 获得 柱状图的 单个要素  和 多个要素的 对应的区分数据
        /// </summary>
        public static String GetChartDataType(int flag)
        {
            // The result depends on flag. 0 gives the InnerXml of c:barChart, 1 joins the InnerXml
            // of every multiCatTyp element, and any other value leaves the result empty.
            String result = "";
            try
            {
                // Clears the resolver so the Loads below do not fetch external resources such as
                // DTDs.
                xDoc.XmlResolver = null;
                // Example: for nowTarget "xl/charts/chart1.xml", LastIndexOf gives 9, so the
                // folder is "xl/charts/". The second Substring keeps the slash, giving
                // "xl/charts/_rels//chart1.xml.rels". If nowTarget has no slash, Substring(-1, …)
                // throws and the method returns the sentinel.
                String path = nowTarget.Substring(0, nowTarget.LastIndexOf("/") + 1);

                path = path + "_rels/" +
                    nowTarget.Substring(nowTarget.LastIndexOf("/"), nowTarget.Length - nowTarget.LastIndexOf("/")) + ".rels";
                // The part path is joined to ExcelBasePath through the string returned by
                // rJoPLonb8A(41908). The same joining call appears in each Load of this file.
                xDoc.Load(ExcelBasePath + LookupStrings.StringTable.rJoPLonb8A(41908) + path);

                XmlNodeList relationNodes = xDoc.SelectNodes("/rel:Relationships/rel:Relationship", NamespaceManager);
                for (int i = 0; i < relationNodes.Count; i++)
                {
                    // A Relationship without a Type attribute makes .Value throw on null, which
                    // ends in the sentinel. Only the first chartColorStyle match is followed,
                    // because the break after its block ends the loop whether or not anything was
                    // found inside.
                    if (relationNodes[i].SelectSingleNode("./@Type").Value == "http://schemas.microsoft.com/office/2011/relationships/chartColorStyle")
                    {
                        String oleLoc = relationNodes[i].SelectSingleNode("./@Target").Value;
                        path = oleLoc.Substring(0, oleLoc.LastIndexOf("/") + 1);
                        path = path + "_rels/" + oleLoc.Substring(oleLoc.LastIndexOf("/"), oleLoc.Length - oleLoc.LastIndexOf("/")) + ".rels";
                        // Replace strips every "../", so "../charts/_rels//colors1.xml.rels"
                        // becomes "charts/_rels//colors1.xml.rels", a path relative to the base
                        // folder.
                        path = path.Replace("../", "");
                        xDoc.Load(ExcelBasePath + LookupStrings.StringTable.rJoPLonb8A(41908) + path);

                        var relationNodes1 = xDoc.SelectNodes("/rel:Relationships/rel:Relationship", NamespaceManager);
                        foreach (XmlNode node1 in relationNodes1)
                        {
                            if (node1.SelectSingleNode("./@Type").Value == "http://schemas.openxmlformats.org/officeDocument/2006/relationships/package")
                            {
                                // Example: a Target of "../x/y.xml" becomes "x/y.xml" before
                                // loading.
                                oleLoc = node1.SelectSingleNode("./@Target").Value.Replace("../", "");
                                xDoc.Load(ExcelBasePath + LookupStrings.StringTable.rJoPLonb8A(41908) + oleLoc);

                                switch (flag)
                                {
                                    case 0:
                                        // A missing c:barChart makes SelectSingleNode return null,
                                        // and reading InnerXml then throws, so the caller gets the
                                        // sentinel rather than an empty string.
                                        result += xDoc.SelectSingleNode("/c:chartStyle/c:barChart", NamespaceManager).InnerXml;
                                        break;

                                    case 1:
                                        // multiCatTyp has no prefix, so XPath matches it only when
                                        // it has no namespace. Each match's InnerXml is appended
                                        // with no separator. Reassigning relationNodes here does
                                        // not disturb the outer for loop, because that loop breaks
                                        // right after.
                                        relationNodes = xDoc.SelectNodes("/c:chartStyle/multiCatTyp", NamespaceManager);
                                        foreach (XmlNode node in relationNodes)
                                        {
                                            result += node.InnerXml;
                                        }

                                        break;
                                }

                                // Stops after the first package relationship, so later ones are
                                // ignored.
                                break;

                            }
                        }

                        break;

                    }
                }
            }
            catch
            {
                // Reached on any failure along the walk, such as a missing file, a missing
                // attribute or a bad substring index.
                result = "所指定区域为空";
            }

            return result;


        }

        /// <summary>
        /// Builds a tab-separated summary of trendlines for each c:serTx element in the package
        /// part, using the same relationship walk. Example: one series with a linear trendline that
        /// has c:dispEq yields "\t系列linear\t趋势线,".
        /// </summary>
        public static String GetChartTrendLineAndForMula()
        {
            String result = "";
            try
            {
                xDoc.XmlResolver = null;
                String path = nowTarget.Substring(0, nowTarget.LastIndexOf("/") + 1);
                path = path + "_rels/" +
                    nowTarget.Substring(nowTarget.LastIndexOf("/"), nowTarget.Length - nowTarget.LastIndexOf("/")) + ".rels";
                xDoc.Load(ExcelBasePath + LookupStrings.StringTable.rJoPLonb8A(41908) + path);

                XmlNodeList relationNodes = xDoc.SelectNodes("/rel:Relationships/rel:Relationship", NamespaceManager);
                for (int i = 0; i < relationNodes.Count; i++)
                {
                    if (relationNodes[i].SelectSingleNode("./@Type").Value == "http://schemas.microsoft.com/office/2011/relationships/chartColorStyle")
                    {
                        String oleLoc = relationNodes[i].SelectSingleNode("./@Target").Value;
                        path = oleLoc.Substring(0, oleLoc.LastIndexOf("/") + 1);
                        path = path + "_rels/" + oleLoc.Substring(oleLoc.LastIndexOf("/"), oleLoc.Length - oleLoc.LastIndexOf("/")) + ".rels";
                        path = path.Replace("../", "");
                        xDoc.Load(ExcelBasePath + LookupStrings.StringTable.rJoPLonb8A(41908) + path);

                        XmlNodeList relationNodes1 = xDoc.SelectNodes("/rel:Relationships/rel:Relationship", NamespaceManager);
                        foreach (XmlNode node1 in relationNodes1)
                        {
                            if (node1.SelectSingleNode("./@Type").Value == "http://schemas.openxmlformats.org/officeDocument/2006/relationships/package")
                            {
                                oleLoc = node1.SelectSingleNode("./@Target").Value.Replace("../", "");
                                xDoc.Load(ExcelBasePath + LookupStrings.StringTable.rJoPLonb8A(41908) + oleLoc);

                                relationNodes = xDoc.SelectNodes("/c:chartStyle/c:serTx",
                                    NamespaceManager);
                                foreach (XmlNode node in relationNodes)
                                {
                                    XmlNodeList tmp = node.SelectNodes("./c:trendline", NamespaceManager);
                                    // Series without trendlines add nothing, so the output carries
                                    // one 系列 marker per series that has at least one trendline.
                                    if (tmp.Count != 0)
                                    {
                                        result += "\t系列";
                                        try
                                        {
                                            foreach (XmlNode tNode in tmp)
                                            {
                                                // This per-trendline try confines failures to one
                                                // trendline. A missing trendlineType skips that
                                                // trendline entirely. If trendlineType is present
                                                // but c:dispEq is absent, the type value and tab are
                                                // already appended when the lookup throws, so only
                                                // 趋势线, is dropped.
                                                try
                                                {
                                                    result = result + tNode.SelectSingleNode("./c:trendlineType/@val", NamespaceManager).Value + "\t";
                                                    String formula = tNode.SelectSingleNode("./c:dispEq", NamespaceManager).InnerXml;
                                                    result += "趋势线,";
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }

                                // Stops after the first package part, matching the other chart
                                // methods.
                                break;

                            }
                        }
                        break;
                    }
                }
            }
            catch
            {
                result = "所指定区域为空";
            }
            return result;
        }

        /// <summary>
        /// 给出指定 列的colordIndex
        /// </summary>
        /// <param name="colIndex"></param>
        /// <returns></returns>
        public static String GetChartColValues(int colIndex)
        {
            // Lists the a:prstDash values of the colIndex-th styleEntry, counted from zero, each
            // followed by a tab.
            String result = "";
            try
            {
                xDoc.XmlResolver = null;
                String path = nowTarget.Substring(0, nowTarget.LastIndexOf("/") + 1);
                path = path + "_rels/" +
                    nowTarget.Substring(nowTarget.LastIndexOf("/"), nowTarget.Length - nowTarget.LastIndexOf("/")) + ".rels";
                xDoc.Load(ExcelBasePath + LookupStrings.StringTable.rJoPLonb8A(41908) + path);

                XmlNodeList relationNodes = xDoc.SelectNodes("/rel:Relationships/rel:Relationship", NamespaceManager);
                for (int i = 0; i < relationNodes.Count; i++)
                {
                    if (relationNodes[i].SelectSingleNode("./@Type").Value == "http://schemas.microsoft.com/office/2011/relationships/chartColorStyle")
                    {
                        String oleLoc = relationNodes[i].SelectSingleNode("./@Target").Value;
                        path = oleLoc.Substring(0, oleLoc.LastIndexOf("/") + 1);
                        path = path + "_rels/" + oleLoc.Substring(oleLoc.LastIndexOf("/"), oleLoc.Length - oleLoc.LastIndexOf("/")) + ".rels";
                        path = path.Replace("../", "");
                        xDoc.Load(ExcelBasePath + LookupStrings.StringTable.rJoPLonb8A(41908) + path);

                        XmlNodeList relationNodes1 = xDoc.SelectNodes("/rel:Relationships/rel:Relationship", NamespaceManager);
                        foreach (XmlNode node1 in relationNodes1)
                        {
                            if (node1.SelectSingleNode("./@Type").Value == "http://schemas.openxmlformats.org/officeDocument/2006/relationships/package")
                            {
                                oleLoc = node1.SelectSingleNode("./@Target").Value.Replace("../", "");
                                xDoc.Load(ExcelBasePath + LookupStrings.StringTable.rJoPLonb8A(41908) + oleLoc);

                                // styleEntry and stylelst carry no prefix, so they match only
                                // elements with no namespace.
                                relationNodes = xDoc.SelectNodes("/c:chartStyle/styleEntry", NamespaceManager);

                                // If colIndex falls outside the styleEntry list, no node comes
                                // back and the call on it ends in the sentinel.
                                relationNodes = relationNodes[colIndex].SelectNodes("./stylelst", NamespaceManager);
                                foreach (XmlNode node in relationNodes)
                                {
                                    try
                                    {
                                        // stylelst entries without a:prstDash/@val are skipped
                                        // silently, so there can be fewer values than stylelst
                                        // nodes. Example: dashes "dash" and "sysDot" give
                                        // "dash\tsysDot\t".
                                        result += node.SelectSingleNode("a:prstDash/@val", NamespaceManager).InnerText + "\t";
                                    }
                                    catch
                                    {

                                    }
                                }

                                break;

                            }
                        }
                        break;
                    }
                }
            }
            catch
            {
                result = "所指定区域为空";
            }
            return result;

        }

        /// <summary>
        /// Returns all text content of the package part, concatenated by InnerText with the markup
        /// dropped.
        /// </summary>
        public static String GetChartText()
        {
            String result = "";
            try
            {
                xDoc.XmlResolver = null;
                String path = nowTarget.Substring(0, nowTarget.LastIndexOf("/") + 1);
                path = path + "_rels/" +
                    nowTarget.Substring(nowTarget.LastIndexOf("/"), nowTarget.Length - nowTarget.LastIndexOf("/")) + ".rels";
                xDoc.Load(ExcelBasePath + LookupStrings.StringTable.rJoPLonb8A(41908) + path);

                XmlNodeList relationNodes = xDoc.SelectNodes("/rel:Relationships/rel:Relationship", NamespaceManager);
                for (int i = 0; i < relationNodes.Count; i++)
                {
                    if (relationNodes[i].SelectSingleNode("./@Type").Value == "http://schemas.microsoft.com/office/2011/relationships/chartColorStyle")
                    {
                        String oleLoc = relationNodes[i].SelectSingleNode("./@Target").Value;
                        path = oleLoc.Substring(0, oleLoc.LastIndexOf("/") + 1);
                        path = path + "_rels/" + oleLoc.Substring(oleLoc.LastIndexOf("/"), oleLoc.Length - oleLoc.LastIndexOf("/")) + ".rels";
                        path = path.Replace("../", "");
                        xDoc.Load(ExcelBasePath + LookupStrings.StringTable.rJoPLonb8A(41908) + path);

                        XmlNodeList relationNodes1 = xDoc.SelectNodes("/rel:Relationships/rel:Relationship", NamespaceManager);
                        foreach (XmlNode node1 in relationNodes1)
                        {
                            if (node1.SelectSingleNode("./@Type").Value == "http://schemas.openxmlformats.org/officeDocument/2006/relationships/package")
                            {
                                oleLoc = node1.SelectSingleNode("./@Target").Value.Replace("../", "");
                                xDoc.Load(ExcelBasePath + LookupStrings.StringTable.rJoPLonb8A(41908) + oleLoc);

                                // InnerText joins text nodes with no separator, so adjacent values
                                // run together.
                                result = xDoc.InnerText;

                                break;

                            }
                        }
                        break;
                    }
                }
            }
            catch
            {
                result = "所指定区域为空";
            }
            return result;

        }

        /// <summary>
        /// Counts a:ln outline elements under series shape properties of c:barChart in the package
        /// part and returns the count as text. Example: three series each with an outline give "3",
        /// and no match gives "0".
        /// </summary>
        public static String GetChartbarChart()
        {
            String result = "";
            try
            {
                xDoc.XmlResolver = null;
                String path = nowTarget.Substring(0, nowTarget.LastIndexOf("/") + 1);
                path = path + "_rels/" +
                    nowTarget.Substring(nowTarget.LastIndexOf("/"), nowTarget.Length - nowTarget.LastIndexOf("/")) + ".rels";
                xDoc.Load(ExcelBasePath + LookupStrings.StringTable.rJoPLonb8A(41908) + path);

                XmlNodeList relationNodes = xDoc.SelectNodes("/rel:Relationships/rel:Relationship", NamespaceManager);
                for (int i = 0; i < relationNodes.Count; i++)
                {
                    if (relationNodes[i].SelectSingleNode("./@Type").Value == "http://schemas.microsoft.com/office/2011/relationships/chartColorStyle")
                    {
                        String oleLoc = relationNodes[i].SelectSingleNode("./@Target").Value;
                        path = oleLoc.Substring(0, oleLoc.LastIndexOf("/") + 1);
                        path = path + "_rels/" + oleLoc.Substring(oleLoc.LastIndexOf("/"), oleLoc.Length - oleLoc.LastIndexOf("/")) + ".rels";
                        path = path.Replace("../", "");
                        xDoc.Load(ExcelBasePath + LookupStrings.StringTable.rJoPLonb8A(41908) + path);

                        XmlNodeList relationNodes1 = xDoc.SelectNodes("/rel:Relationships/rel:Relationship", NamespaceManager);
                        foreach (XmlNode node1 in relationNodes1)
                        {
                            if (node1.SelectSingleNode("./@Type").Value == "http://schemas.openxmlformats.org/officeDocument/2006/relationships/package")
                            {
                                oleLoc = node1.SelectSingleNode("./@Target").Value.Replace("../", "");
                                xDoc.Load(ExcelBasePath + LookupStrings.StringTable.rJoPLonb8A(41908) + oleLoc);

                                relationNodes = xDoc.SelectNodes("/c:chartStyle/c:barChart/c:ser/c:spPr/a:ln", NamespaceManager);
                                if (relationNodes == null) { return result; }
                                result = relationNodes.Count.ToString();

                                break;

                            }
                        }
                        break;
                    }
                }
            }
            catch
            {
                result = "所指定区域为空";
            }
            return result;

        }

        ///获得 绘图部分在xlsx中的位置
        public static String GetDrawingLoc()
        {
            // Unlike the other chart methods, this one loads the chartColorStyle target itself
            // instead of its .rels, and reads a c:chartStyle/cdr:sp shape from it.
            String result = "";
            try
            {
                xDoc.XmlResolver = null;
                String path = nowTarget.Substring(0, nowTarget.LastIndexOf("/") + 1);
                path = path + "_rels/" +
                   nowTarget.Substring(nowTarget.LastIndexOf("/"), nowTarget.Length - nowTarget.LastIndexOf("/")) + ".rels";
                xDoc.Load(ExcelBasePath + LookupStrings.StringTable.rJoPLonb8A(41908) + path);

                XmlNodeList relationNodes = xDoc.SelectNodes("/rel:Relationships/rel:Relationship", NamespaceManager);
                for (int i = 0; i < relationNodes.Count; i++)
                {
                    if (relationNodes[i].SelectSingleNode("./@Type").Value == "http://schemas.microsoft.com/office/2011/relationships/chartColorStyle")
                    {
                        // Every "../" is removed, so the target resolves against the base folder.
                        String oleLoc = relationNodes[i].SelectSingleNode("./@Target").Value.Replace("../", "");
                        xDoc.Load(ExcelBasePath + LookupStrings.StringTable.rJoPLonb8A(41908) + oleLoc);

                        oleLoc = xDoc.SelectSingleNode("/c:chartStyle/cdr:sp/cdr:nvSpPr/cdr:cNvPr/@id", NamespaceManager).InnerText;
                        // The cNvPr id becomes a letter by offset from 'A' (65), so ids 0 to 25
                        // map to A to Z; for example, id 2 gives C. A non-numeric id makes
                        // int.Parse throw, and the method returns the sentinel.
                        char c = (char)(65 + int.Parse(oleLoc));
                        result = c.ToString();
                        oleLoc = xDoc.SelectSingleNode("/c:chartStyle/cdr:sp/cdr:spPr/xdr:xfrm/a:off/@y", NamespaceManager).InnerText;
                        // The a:off y value is appended unchanged, followed by a comma that
                        // separates the two halves.
                        result += oleLoc + ",";
                        oleLoc = xDoc.SelectSingleNode("/c:chartStyle/cdr:sp/cdr:spPr/xdr:xfrm/a:ext/@cx", NamespaceManager).InnerText;
                        // The cx extent uses the same offset-from-'A' mapping as the id.
                        result += ((char)(65 + int.Parse(oleLoc))).ToString();
                        oleLoc = xDoc.SelectSingleNode("/c:chartStyle/cdr:sp/cdr:spPr/xdr:xfrm/a:ext/@cy", NamespaceManager).InnerText;
                        // Example: id 1, y 4, cx 3 and cy 9 give "B4,D9". A missing node in any of
                        // these four lookups throws and returns the sentinel.
                        result += oleLoc;


                        break;

                    }
                }

            }
            catch
            {
                result = "所指定区域为空";
            }
            return result;

        }

        /// <summary>
        /// Returns the xm:f formula of the first sparkline whose xm:sqref text equals cell, or an
        /// empty string if none does. Unlike the chart methods, it loads nowTarget directly from
        /// Common.xmlBasePath with no relationship walk.
        /// </summary>
        public static String GetMiniChartFormulaText(String cell)
        {
            String result = "";
            xDoc.XmlResolver = null;
            // This Load sits outside the try, so a missing or malformed file throws to the caller
            // instead of returning the sentinel.
            xDoc.Load(SOLSARIA.MyOpenXML.Common.xmlBasePath + LookupStrings.StringTable.rJoPLonb8A(41908) + nowTarget);
            try
            {
                // Matching on local-name() finds sparklines whatever namespace prefixes the file
                // uses. The // before sparkline also reaches sparklines nested below the group
                // level.
                XmlNodeList relationNodes = xDoc.SelectNodes("//*[local-name()='extLst']/*[local-name()='ext']/*[local-name()='sparklineGroups']//*[local-name()='sparkline']", NamespaceManager);

                foreach (XmlNode node in relationNodes)
                {
                    // The == comparison is ordinal, so "a1" does not match "A1". A sparkline
                    // without xm:sqref throws here, which ends the search with the sentinel.
                    if (node.SelectSingleNode("./xm:sqref", NamespaceManager).InnerText == cell)
                    {
                        result = node.SelectSingleNode("./xm:f", NamespaceManager).InnerText;
                        break;
                    }

                }
            }
            catch
            {
                result = "所指定区域为空";
            }
            return result;
        }

    }


}
