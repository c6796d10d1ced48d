using System;

using System.Xml;

namespace SOLSARIA.MyOpenXML
{
    public partial class SpreadsheetMLFix
    {
        //通常のデータ解析以外に、解析の中途で新たにxmlファイルを探す必要がある場合に使います。
        //たとえばピボットテーブルはシート名1を参照しているが、
        //実際にはxaml等のファイルはrIdxと記録されていて、ピボットテーブルしか群名を教えてくれないようになっている場合。
        public static String GetPivotTableReference()
        {
            // Results build up here as "name," pieces; the string stays empty when the sheet has
            // no pivot cache relationship.
            String returnString = "";
            try
            {
                // Worked trace: for nowTarget "worksheets/sheet1.xml", LastIndexOf gives 10, so
                // this keeps "worksheets/". The next line appends "_rels/", then "/sheet1.xml"
                // (Substring keeps the slash), then ".rels", giving
                // "worksheets/_rels//sheet1.xml.rels". With no slash in nowTarget, LastIndexOf is
                // -1, the next Substring throws, and the catch returns the marker.
                String F_p = nowTarget.Substring(0,nowTarget.LastIndexOf("/")+1);
                F_p = F_p + "_rels/" + nowTarget.Substring(nowTarget.LastIndexOf("/"), nowTarget.Length - nowTarget.LastIndexOf("/")) + ".rels";
                xDoc.Load(ExcelBasePath + @"/xl/" + F_p);
                // Relationships are chosen by their Type URI; the rgaw prefix must be registered
                // in NamespaceManager for this query to match anything.
                XmlNodeList xNodes = xDoc.SelectNodes("/rgaw:Relationships/rgaw:Relationship", NamespaceManager);
                for (int i = 0; i < xNodes.Count; i++)
                {

                    // A Relationship without a Type attribute makes SelectSingleNode return null,
                    // so .Value throws and the whole scan ends in the catch.
                    if (xNodes[i].SelectSingleNode("@Type").Value == @"http://schemas.openxmlformats.org/officeDocument/2006/relationships/pivotCacheDefinition")
                    {
                        // Targets are relative to the sheet's folder, e.g.
                        // "../pivotCache/pivotCacheDefinition1.xml"; removing "../" makes the path
                        // relative to xl/, where every load starts.
                        String Target = xNodes[i].SelectSingleNode("@Target").Value.Replace("../", "");
                        // This load replaces the relationships document in xDoc, so xDoc now holds
                        // the pivot cache definition.
                        xDoc.Load(ExcelBasePath + @"/xl/" + Target);
                        // The sheet attribute of worksheetSource gives the source sheet name, and
                        // each match adds one entry, so two caches give e.g. "Sheet1,Sheet2,".
                        returnString = returnString +xDoc.SelectSingleNode("/rgaw:pivotCacheDefinition/rgaw:cacheSource/rgaw:worksheetSource/@sheet", NamespaceManager).Value + ",";
                    }
                }
            }
            catch
            {

                // Any failure throws away names already collected and returns only the marker.
                returnString = "xml解析エラー,";
            }
            return returnString;

        }
        public static String GetChartStyleName()
        {
            // Stays empty if the sheet has no chart relationship or that chart has no chartStyle
            // relationship.
            String returnString = "";

           
            try
            {
                String F_p = nowTarget.Substring(0, nowTarget.LastIndexOf("/") + 1);
                F_p = F_p + "_rels/" + nowTarget.Substring(nowTarget.LastIndexOf("/"), nowTarget.Length - nowTarget.LastIndexOf("/")) + ".rels";
                xDoc.Load(ExcelBasePath + @"/xl/" + F_p);
                XmlNodeList xNodes = xDoc.SelectNodes("/rgaw:Relationships/rgaw:Relationship", NamespaceManager);
                for (int i = 0; i < xNodes.Count; i++)
                {

                    if (xNodes[i].SelectSingleNode("@Type").Value == @"http://schemas.openxmlformats.org/officeDocument/2006/relationships/chart")
                    {

                        // The next three lines turn a chart target such as "../charts/chart1.xml"
                        // into "charts/_rels//chart1.xml.rels": the folder "../charts/", then
                        // "_rels/", then "/chart1.xml.rels", and finally "../" is removed.
                        String Target = xNodes[i].SelectSingleNode("@Target").Value;
                        F_p = Target.Substring(0, Target.LastIndexOf("/") + 1);
                        F_p = F_p + "_rels/" + Target.Substring(Target.LastIndexOf("/"), Target.Length - Target.LastIndexOf("/")) + ".rels";
                        F_p=F_p.Replace("../","");
                        xDoc.Load(ExcelBasePath + @"/xl/" + F_p);//chart
                        // xNodes now refers to the chart's relationships; the outer loop never
                        // indexes it again, because the break at the end of this branch leaves the
                        // loop.
                        xNodes = xDoc.SelectNodes("/rgaw:Relationships/rgaw:Relationship", NamespaceManager);
                        for (int j = 0; j < xNodes.Count; j++)
                        {
                            // chartStyle relationships use a Microsoft 2011 Type URI, not the
                            // OpenXML URI used for the chart itself.
                            if (xNodes[j].SelectSingleNode("@Type").Value == @"http://schemas.microsoft.com/office/2011/relationships/chartStyle")
                            {
                                F_p = xNodes[j].SelectSingleNode("@Target").Value.Replace("../", "");
                                xDoc.Load(ExcelBasePath + @"/xl/" + F_p);

                                // Assigns rather than appends: the result is just the id attribute
                                // of the c14:style root. If that attribute is missing, .Value
                                // throws and the marker is returned.
                                returnString = xDoc.SelectSingleNode("/c14:style/@id", NamespaceManager).Value;

                                break;

                            }
                        }
                        // Only the first chart relationship of the sheet is examined.
                        break;
                    }
                }





            }
            catch
            {

                returnString = "xml解析エラー,";
            }
            return returnString;
        }
        public static String GetChartLogic()
        {
            // xDoc must already hold a chart part for this path to match, so the result depends on
            // which load ran last. The * step takes the first child element of plotArea, and
            // InnerText joins the text of all its descendants with no separator. No match gives
            // null, and the next line throws, since there is no try here.
            XmlNode xNode = xDoc.SelectSingleNode("/rgaw:chartSpace/rgaw:chart/rgaw:plotArea/*", NamespaceManager);
            return xNode.InnerText;
        }
        public static String GetChartRowAxisNames()
        {

            // Gathers the @val of each child of the first c14:axisNames element, each followed by
            // a comma.
            String returnString = "";


            try
            {
                {
                    String F_p = nowTarget.Substring(0, nowTarget.LastIndexOf("/") + 1);
                    F_p = F_p + "_rels/" + nowTarget.Substring(nowTarget.LastIndexOf("/"), nowTarget.Length - nowTarget.LastIndexOf("/")) + ".rels";
                    xDoc.Load(ExcelBasePath + @"/xl/" + F_p);
                    XmlNodeList xNodes = xDoc.SelectNodes("/rgaw:Relationships/rgaw:Relationship", NamespaceManager);
                    for (int i = 0; i < xNodes.Count; i++)
                    {

                        if (xNodes[i].SelectSingleNode("@Type").Value == @"http://schemas.openxmlformats.org/officeDocument/2006/relationships/chart")
                        {

                            String Target = xNodes[i].SelectSingleNode("@Target").Value;
                            F_p = Target.Substring(0, Target.LastIndexOf("/") + 1);
                            F_p = F_p + "_rels/" + Target.Substring(Target.LastIndexOf("/"), Target.Length - Target.LastIndexOf("/")) + ".rels";
                            // Removing "../" after the path is built makes it relative to xl/,
                            // matching the base used for every load.
                            F_p = F_p.Replace("../", "");
                            xDoc.Load(ExcelBasePath + @"/xl/" + F_p);//chart
                            xNodes = xDoc.SelectNodes("/rgaw:Relationships/rgaw:Relationship", NamespaceManager);
                            for (int j = 0; j < xNodes.Count; j++)
                            {
                                if (xNodes[j].SelectSingleNode("@Type").Value == @"http://schemas.microsoft.com/office/2011/relationships/chartStyle")
                                {
                                    F_p = xNodes[j].SelectSingleNode("@Target").Value.Replace("../", "");
                                    xDoc.Load(ExcelBasePath + @"/xl/" + F_p);
                                    // If nothing matches, xNodes[0] is null, the next line throws,
                                    // and the outer catch returns the marker.
                                    xNodes = xDoc.SelectNodes("/c14:style/c14:axisNames", NamespaceManager);
                                    xNodes = xNodes[0].SelectNodes("*", NamespaceManager);
                                    foreach (XmlNode xn in xNodes)
                                    {
                                        try
                                        {
                                            // Children without @val make SelectSingleNode return
                                            // null; the empty catch skips them instead of failing
                                            // the whole list.
                                            returnString = returnString + xn.SelectSingleNode("@val", NamespaceManager).InnerText+",";
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    break;

                                }
                            }
                            // As in GetChartStyleName, only the first chart relationship is
                            // followed.
                            break;
                        }
                    }
                }
            }
            catch
            {

                returnString = "xml解析エラー,";
            }
            return returnString;
        }

        public static String GetChartRelation(int flag)
        {

            String returnString = "";


            try
            {
                String F_p = nowTarget.Substring(0, nowTarget.LastIndexOf("/") + 1);
                F_p = F_p + "_rels/" + nowTarget.Substring(nowTarget.LastIndexOf("/"), nowTarget.Length - nowTarget.LastIndexOf("/")) + ".rels";
                xDoc.Load(ExcelBasePath + @"/xl/" + F_p);
                XmlNodeList xNodes = xDoc.SelectNodes("/rgaw:Relationships/rgaw:Relationship", NamespaceManager);
                for (int i = 0; i < xNodes.Count; i++)
                {

                    if (xNodes[i].SelectSingleNode("@Type").Value == @"http://schemas.openxmlformats.org/officeDocument/2006/relationships/chart")
                    {

                        String Target = xNodes[i].SelectSingleNode("@Target").Value;
                        F_p = Target.Substring(0, Target.LastIndexOf("/") + 1);
                        F_p = F_p + "_rels/" + Target.Substring(Target.LastIndexOf("/"), Target.Length - Target.LastIndexOf("/")) + ".rels";
                        F_p = F_p.Replace("../", "");
                        xDoc.Load(ExcelBasePath + @"/xl/" + F_p);//chart
                        xNodes = xDoc.SelectNodes("/rgaw:Relationships/rgaw:Relationship", NamespaceManager);
                        for (int j = 0; j < xNodes.Count; j++)
                        {
                            if (xNodes[j].SelectSingleNode("@Type").Value == @"http://schemas.microsoft.com/office/2011/relationships/chartStyle")
                            {
                                F_p = xNodes[j].SelectSingleNode("@Target").Value.Replace("../", "");
                                xDoc.Load(ExcelBasePath + @"/xl/" + F_p);
                                // Any other flag value leaves xNodes on the chart's relationship
                                // list, so the children of its first Relationship element are read
                                // instead.
                                if (flag == 0)
                                {
                                    xNodes = xDoc.SelectNodes("/c14:style/c14:chartColorStyle", NamespaceManager);
                                }
                                else if (flag == 1)
                                {
                                    xNodes = xDoc.SelectNodes("/cs:colorStyle", NamespaceManager);
                                }
                                // If the chosen query matched nothing, xNodes[0] is null and the
                                // outer catch returns the marker.
                                xNodes = xNodes[0].SelectNodes("*", NamespaceManager);
                                foreach (XmlNode xn in xNodes)
                                {
                                    try
                                    {
                                        returnString = returnString + xn.SelectSingleNode("@val", NamespaceManager).InnerText + ",";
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

                returnString = "xml解析エラー,";
            }
            return returnString;
        }
        public static String GetChartlegendPostion()
        {

            // The result is legendPos followed by overlay with no separator and no trailing comma,
            // e.g. "r" and "0" give "r0".
            String returnString = "";


            try
            {
                String F_p = nowTarget.Substring(0, nowTarget.LastIndexOf("/") + 1);
                F_p = F_p + "_rels/" + nowTarget.Substring(nowTarget.LastIndexOf("/"), nowTarget.Length - nowTarget.LastIndexOf("/")) + ".rels";
                xDoc.Load(ExcelBasePath + @"/xl/" + F_p);
                XmlNodeList xNodes = xDoc.SelectNodes("/rgaw:Relationships/rgaw:Relationship", NamespaceManager);
                for (int i = 0; i < xNodes.Count; i++)
                {

                    if (xNodes[i].SelectSingleNode("@Type").Value == @"http://schemas.openxmlformats.org/officeDocument/2006/relationships/chart")
                    {

                        String Target = xNodes[i].SelectSingleNode("@Target").Value;
                        F_p = Target.Substring(0, Target.LastIndexOf("/") + 1);
                        F_p = F_p + "_rels/" + Target.Substring(Target.LastIndexOf("/"), Target.Length - Target.LastIndexOf("/")) + ".rels";
                        F_p = F_p.Replace("../", "");
                        xDoc.Load(ExcelBasePath + @"/xl/" + F_p);//chart
                        xNodes = xDoc.SelectNodes("/rgaw:Relationships/rgaw:Relationship", NamespaceManager);
                        for (int j = 0; j < xNodes.Count; j++)
                        {
                            if (xNodes[j].SelectSingleNode("@Type").Value == @"http://schemas.microsoft.com/office/2011/relationships/chartStyle")
                            {
                                F_p = xNodes[j].SelectSingleNode("@Target").Value.Replace("../", "");
                                xDoc.Load(ExcelBasePath + @"/xl/" + F_p);
                                // Both queries run against the part loaded just above, the
                                // chartStyle target. If either legend node is absent, .Value
                                // throws and only the marker is returned, even when the first
                                // value was already appended.
                                returnString = returnString + xDoc.SelectSingleNode("/rgaw:chartSpace/rgaw:chart/rgaw:legend/rgaw:legendPos/@val", NamespaceManager).Value;
                                returnString = returnString + xDoc.SelectSingleNode("/rgaw:chartSpace/rgaw:chart/rgaw:legend/rgaw:overlay/@val", NamespaceManager).Value;
                                break;

                            }
                        }
                        break;
                    }
                }




            }
            catch
            {

                returnString = "xml解析エラー,";
            }
            return returnString;
        }
        public static String GetChartColAxisNames()
        {

            // Builds a string like "Y1軸:Sales,Y2軸:Rate,Xaxis:..." from the axisTitleStyles element
            // of the chart style.
            String returnString = "";


            try
            {
                String F_p = nowTarget.Substring(0, nowTarget.LastIndexOf("/") + 1);
                F_p = F_p + "_rels/" + nowTarget.Substring(nowTarget.LastIndexOf("/"), nowTarget.Length - nowTarget.LastIndexOf("/")) + ".rels";
                xDoc.Load(ExcelBasePath + @"/xl/" + F_p);
                XmlNodeList xNodes = xDoc.SelectNodes("/rgaw:Relationships/rgaw:Relationship", NamespaceManager);
                for (int i = 0; i < xNodes.Count; i++)
                {

                    if (xNodes[i].SelectSingleNode("@Type").Value == @"http://schemas.openxmlformats.org/officeDocument/2006/relationships/chart")
                    {

                        String Target = xNodes[i].SelectSingleNode("@Target").Value;
                        F_p = Target.Substring(0, Target.LastIndexOf("/") + 1);
                        F_p = F_p + "_rels/" + Target.Substring(Target.LastIndexOf("/"), Target.Length - Target.LastIndexOf("/")) + ".rels";
                        F_p = F_p.Replace("../", "");
                        xDoc.Load(ExcelBasePath + @"/xl/" + F_p);//chart
                        xNodes = xDoc.SelectNodes("/rgaw:Relationships/rgaw:Relationship", NamespaceManager);
                        for (int j = 0; j < xNodes.Count; j++)
                        {
                            if (xNodes[j].SelectSingleNode("@Type").Value == @"http://schemas.microsoft.com/office/2011/relationships/chartStyle")
                            {
                                F_p = xNodes[j].SelectSingleNode("@Target").Value.Replace("../", "");
                                xDoc.Load(ExcelBasePath + @"/xl/" + F_p);
                                // Every direct child of c14:style is scanned, but only one whose
                                // Name is exactly "c14:axisTitleStyles" is used; the test compares
                                // the prefixed name, not the namespace.
                                xNodes = xDoc.SelectNodes("/c14:style/*", NamespaceManager);
                                foreach (XmlNode xn in xNodes)
                                {
                                    if (xn.Name == "c14:axisTitleStyles")
                                    {
                                        XmlNodeList xn2 = xn.SelectNodes("*", NamespaceManager);
                                        foreach (XmlNode xnn in xn2)
                                        {
                                            // title feeds the primary Y entry and secondaryTitle
                                            // the secondary one; other child names add nothing.
                                            switch (xnn.Name)
                                            {
                                                case "c14:title":
                                                    try
                                                    {
                                                        returnString = returnString + "Y1軸:"+xnn.SelectSingleNode("@val", NamespaceManager).Value + ",";
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    break;
                                                case "c14:secondaryTitle":
                                                    try
                                                    {
                                                        returnString = returnString + "Y2軸:" + xnn.SelectSingleNode("@val", NamespaceManager).Value + ",";
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    break;

                                            }
                                        }
                                        try
                                        {
                                            // The X entry takes the raw InnerXml of the first
                                            // c14:title child, not its @val, and gets no trailing
                                            // comma. With no such child, the null result throws
                                            // and the catch leaves the string unchanged.
                                            returnString = returnString + "Xaxis:"+xn.SelectSingleNode("c14:title", NamespaceManager).InnerXml;
                                        }
                                        catch
                                        {
                                        }


                                    }
                                }
                                // Only the first chartStyle relationship of the chart is read.
                                break;

                            }
                        }
                        break;
                    }
                }




            }
            catch
            {

                // Entries already built are lost here; the caller only sees the marker.
                returnString = "xml解析エラー,";
            }
            return returnString;
        }
    }
}
